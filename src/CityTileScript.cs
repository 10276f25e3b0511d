/*
 * Component holding two public integers, TileNumber and CityTile, set per instance.
 */
using UnityEngine;

public class CityTileScript : MonoBehaviour {
	
	public int TileNumber;
	public int CityTile;
}
