// Stand-in for the NGUI widgets (not NGUI's code): a label's text and a sprite's fill.
using UnityEngine;

public class UILabel : MonoBehaviour
{
	public string text;
}

public class UISprite : MonoBehaviour
{
	// The drawn part of a filled sprite, 0 to 1.
	public float fillAmount = 1;
}
