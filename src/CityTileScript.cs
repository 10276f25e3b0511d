using UnityEngine;

public class CityTileScript : MonoBehaviour {
	
	public int TileNumber;
	public int CityTile;
	
	/// <summary>
	/// Unity creates components itself; add with AddComponent, not new.
	/// </summary>
	public CityTileScript()
	{
	
	}
}
