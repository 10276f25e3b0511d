using UnityEngine;

/// <summary>
/// Sits on the object named Car and holds the driven car and its flashback state.
/// </summary>
public class MainCarScript : MonoBehaviour {

	public GameObject TempCar;				// The car being driven
	public bool ActivateFlashBack;			// A flashback rewind is armed
	public bool FlashBackDrive;				// Driving on after a flashback
	public bool FBD;
}
