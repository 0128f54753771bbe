/*
 * Keeps the vote and distance labels current. Each Coin.playerEntered raises the vote count and
 * upVote. Each frame, the player's distance from the world origin is rounded to a whole number,
 * shown, and sent through upDistance. The Coin subscription follows OnEnable and OnDisable.
 */
using UnityEngine;

public class TextManager : MonoBehaviour {
	public UILabel voteText;
	public UILabel mileText;
	public GameObject playerVoodoo;
	public GameObject magnetPbar;

	public delegate void achievementHandler(int val);
	public static event achievementHandler upVote;
	public static event achievementHandler upDistance;
	private int voteCount;
	private float distance;

	void OnEnable() {
		Coin.playerEntered += updateVote;
	}

	void OnDisable() {
		Coin.playerEntered -= updateVote;
	}

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		distance = Vector3.Distance(Vector3.zero, playerVoodoo.transform.position);
		int dist2Int = Mathf.RoundToInt(distance);

		if (upDistance != null) {
			upDistance(dist2Int);
		}

		mileText.text = dist2Int.ToString();
	}

	void updateVote() {
		voteCount ++;

		voteText.text = voteCount.ToString();

		if (upVote !=null) {
			upVote(voteCount);
		}
	}
}
