using UnityEngine;

/// <summary>
/// Persistent holder of menu and game-flow options. Only the object named MENU_SETTINGS survives
/// scene loads.
/// </summary>
public class MenuSettings : MonoBehaviour 
{
	public bool HasGarage ;   // if the game has a garage to choose cars etc
	public bool StartLevelFirst ;  // Play a level before going to other scene.
	public bool ContinueAfterFristLevel ;  
	// if StartLevelFirst continue to play after level 1  , otherwise it goes to garage or levelselect.
	
	public bool UseTextTutorial;	// Use 2d NGUI text Tutorial [text on screen]
    public bool RandomLevels;  // No Level Selection And Random levels
    public bool UseGoogleServices;  // Use Google Services

	[System.Serializable]
	public class StartingVehicle
	{
		public int[] v = new int[3];
	}

	[SerializeField]
	GModes GameModes;

	[System.Serializable]
	public class GModes
	{
		public bool Nothing;
		public string _0 = ("Text");
	}
	

	/// <summary>
	/// Inspector-visible copies of the field comments above, one per option.
	/// </summary>
	public string _0 = ("If the game has a garage to choose cars etc");
	public string _1 = ("Play a level before going to other scene.");
	public string _2 = ("if StartLevelFirst continue to play after level 1");
	public string _2_1 = ("otherwise it goes to garage or levelselect.");
	public string _3 = ("Use 2d NGUI text Tutorial [text on screen]");
    public string _4 = ("No Level Selection And Random levels");
    public string _5 = ("Use Google Services");
	
	
	void Awake()
	{
		// Find returns the first active object with that name. Any other copy, or this one if it
		// has a different name, is destroyed.
		if(GameObject.Find("MENU_SETTINGS") != gameObject)
		{
			// Destroy takes effect at the end of the frame, so the calls below still run on a copy
			// being removed.
			Destroy(gameObject);
		}


		DontDestroyOnLoad(transform.gameObject);
		
		SetAllVariables();
		
	}
	

	void SetAllVariables()
	{

	}
	

}
