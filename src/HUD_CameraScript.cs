using UnityEngine;

/// <summary>
/// Sounds of the game's UI and where the camera goes next. Sits on the UI Root.
/// </summary>
public class HUD_CameraScript : MonoBehaviour {

	public AudioSource BuySoundSource;
	public AudioSource ClickSoundSource;
	public AudioSource POPSoundSource;
	public AudioClip BuySound;
	public AudioClip ClickSound;
	public AudioClip POPSound;

	// Which side the camera looks at the car from.
	public bool GotoBack;
	public bool GotoFront;
	public bool GotoLeft;
	public bool GotoRight;
	public bool GotoTop;
}
