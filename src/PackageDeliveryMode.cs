/*
 * Spawns the package 0.2 above the current level's first parking spot, deactivates that spot, and
 * moves it to 0.8 below its original height.
 */
using UnityEngine;

public class PackageDeliveryMode : MonoBehaviour {

	public Save_score SaveManager ;
	public GameObject Package;

	// Use this for initialization
	void Start () {
		GameObject ParkSpot = GameObject.Find("ParkingSpots/parking_spot_"+SaveManager.current_lvl+"_1") ;
		Vector3 pos = ParkSpot.transform.position;
		pos.y += 0.2f;
		ParkSpot.SetActive(false);
		GameObject PackageObj = (GameObject)Instantiate(Package,pos,ParkSpot.transform.rotation);
		PackageObj.name = "Package";
		pos.y -= 1;
		ParkSpot.transform.position = pos;
	}
	
}
