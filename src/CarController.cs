/*
 * Holds one public integer, GearMode; the level builder sets it to 1.
 */
using UnityEngine;

public class CarController : MonoBehaviour {

	public int GearMode;
}
