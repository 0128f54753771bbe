// Stand-in for the NGUI library's scripts that the game uses, not NGUI's code: a label's text, a
// sprite's name and a progress bar's value, which the host prints. NGUI's OnClick is what the
// host's "click" command sends to a button.
using UnityEngine;

public class UILabel : MonoBehaviour
{
	public string text = "";
}

public class UISprite : MonoBehaviour
{
	public string spriteName;
}

public class UIProgressBar : MonoBehaviour
{
	public float value;
}
