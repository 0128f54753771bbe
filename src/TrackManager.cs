/*
 * Streams track pieces ahead of the player through the static trigger events. Leaving a piece's
 * middle trigger spawns the next piece at the current piece's spawn_marker. Leaving a start
 * trigger destroys the piece behind and makes the spawned piece current. nextTrack also acts as a
 * guard, so only one piece is spawned per cycle.
 */
using UnityEngine;

public class TrackManager : MonoBehaviour {
	
	public GameObject m_track1Prefab;
	public GameObject m_track2Prefab;

	private GameObject currentTrack;
	private GameObject previousTrack;
	private GameObject nextTrack;


	private void OnEnable() {
		
		StartTrigger.playerExited += new StartTrigger.triggerHandler (playerExitedStartTrigger);
		MiddleTrigger.playerExited += new MiddleTrigger.triggerHandler (playerExitedMiddleTrigger);
		
	}
	
	private void OnDisable() {
		StartTrigger.playerExited -= new StartTrigger.triggerHandler (playerExitedStartTrigger);
		MiddleTrigger.playerExited -= new MiddleTrigger.triggerHandler (playerExitedMiddleTrigger);
	}
	
	public void createFirstTrack()
	{
				
		currentTrack = Instantiate (m_track1Prefab, new Vector3 (0, 0, 78), Quaternion.identity) as GameObject;

	}

	public void playerExitedStartTrigger( Collider e ) {

		//delete previous
		if (previousTrack ) {
			// A destroyed UnityEngine.Object tests false, so previousTrack, left pointing at the
			// destroyed piece, skips this step until the middle trigger sets it again.
			Destroy (previousTrack);
			previousTrack = currentTrack;
		}

		if (nextTrack) {
			currentTrack = nextTrack;
			nextTrack = null;
		}
	}

	public void playerExitedMiddleTrigger( Collider e ) {
		
		if (nextTrack == null) {

			GameObject spawnMarker = currentTrack.transform.FindChild ("spawn_marker").gameObject;
			Vector3 spawnPoint = spawnMarker.transform.position;
			
			// Values 6 to 9 choose the first prefab (4 in 10) and 0 to 5 choose the second (6 in
			// 10).
			int rnd_num = Random.Range(0,10);
			
			if (rnd_num > 5) {
				nextTrack = Instantiate (m_track1Prefab, spawnPoint, Quaternion.identity) as GameObject;
			} else {
				nextTrack = Instantiate (m_track2Prefab, spawnPoint, Quaternion.identity) as GameObject;
			}
			
			// Marks the piece the player is on for removal at the next start-trigger exit.
			previousTrack = currentTrack;
		}

	}

}
