using UnityEngine;

/// <summary>
/// The car's health and its bar.
/// </summary>
public class ParkingSpot : MonoBehaviour {

	public int HealthAmmount = 100;
	public int HealthOriginal = 100;
	public UISprite HealthBar;

	// Redraws the bar from HealthAmmount against HealthOriginal; the value passed in does not
	// change it.
	public void ChangeHealthBarWidth (int Value) {
		HealthBar.fillAmount = (float)HealthAmmount / HealthOriginal;
	}
}
