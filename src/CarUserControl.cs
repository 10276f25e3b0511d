/*
 * Keeps one vehicle's cosmetic state: which paint, decal, wheel, wheel colour, glass and neon
 * option is selected and which options are owned, stored per vehicle in PlayerPrefs. Start derives
 * a numeric vehicle ID from the GameObject's name, writes default values on that vehicle's first
 * run, loads the stored state and applies it. SetCarCustomization turns the paint selection into a
 * body tint plus rider and helmet textures and then saves, so every apply is also a save.
 * UnlockItem marks an option owned and round-trips through SaveCar and LoadCar. BackToOriginal
 * rolls the selections back to the values captured by the last LoadCar.
 */
using UnityEngine;

/// <summary>
/// The GameObject needs children at the paths Body and Player/Skin_Mesh, because
/// SetCarCustomization looks them up by path and uses the result with no null check.
/// </summary>
public class CarUserControl : MonoBehaviour
{
	[HideInInspector]
	public GameObject Wheel_1;
	[HideInInspector]
	public GameObject Wheel_2;

    private GameObject Icon_Unlock = null;
	private GameObject HUD = null;

	public int BodyShaderNum = 1;
	public int GlassShaderNum = 1;
	/// <summary>
	/// Starts true and is flipped by LightSwitch, which then sets TempLight's active state to
	/// match.
	/// </summary>
	public bool LightsOn = true;

	/// <summary>
	/// Filled in Start from the Resources folders BikePlayer and Helmets, which replaces anything
	/// assigned in the Inspector. SetCarCustomization reads index SelectedPaint - 1 from both
	/// arrays, so each needs at least ten textures for all ten paints to apply.
	/// </summary>
	public Texture2D[] PlayerBikeText;
	public Texture2D[] PlayerHelmText;
	
	/// <summary>
	/// Part of every PlayerPrefs key this class reads or writes, so two vehicles that end up with
	/// the same ID share one save. It is set once in Start from the object's name.
	/// </summary>
	private int VehicleID;
	
	public Save_score saves;
	public Texture2D APzero;
	/// <summary>
	/// Shown or hidden by LightSwitch and must be assigned, or that call throws.
	/// </summary>
	public GameObject TempLight;
	/// <summary>
	/// Public, but Start overwrites it from PlayerPrefs, so a value set in the Inspector has no
	/// effect.
	/// </summary>
	public bool FirstSave;

    /// <summary>
    /// Ownership flags, one per option and numbered from 1. SaveCar finds them by reflection from
    /// the string Bought_&lt;Category&gt;_&lt;n&gt;, so each must stay a public field with exactly
    /// this name. The counts must also match its loop bounds: 10 paints, 13 decals, 14 wheels, and
    /// 10 each of wheel colours, glass and neon.
    /// </summary>
    [HideInInspector]
    public bool Bought_Paint_2;
    [HideInInspector]
    public bool Bought_Paint_3;
    [HideInInspector]
    public bool Bought_Paint_4;
    [HideInInspector]
    public bool Bought_Paint_5;
    [HideInInspector]
    public bool Bought_Paint_6;
    [HideInInspector]
    public bool Bought_Paint_7;
    [HideInInspector]
    public bool Bought_Paint_8;
    [HideInInspector]
    public bool Bought_Paint_9;
    [HideInInspector]
    public bool Bought_Paint_10;
    
    [HideInInspector]
    public bool Bought_Decals_2;
    [HideInInspector]
    public bool Bought_Decals_3;
    [HideInInspector]
    public bool Bought_Decals_4;
    [HideInInspector]
    public bool Bought_Decals_5;
    [HideInInspector]
    public bool Bought_Decals_6;
    [HideInInspector]
    public bool Bought_Decals_7;
    [HideInInspector]
    public bool Bought_Decals_8;
    [HideInInspector]
    public bool Bought_Decals_9;
    [HideInInspector]
    public bool Bought_Decals_10;
    [HideInInspector]
    public bool Bought_Decals_11;
    [HideInInspector]
    public bool Bought_Decals_12;
    [HideInInspector]
    public bool Bought_Decals_13;

    [HideInInspector]
    public bool Bought_Wheels_2;
    [HideInInspector]
    public bool Bought_Wheels_3;
    [HideInInspector]
    public bool Bought_Wheels_4;
    [HideInInspector]
    public bool Bought_Wheels_5;
    [HideInInspector]
    public bool Bought_Wheels_6;
    [HideInInspector]
    public bool Bought_Wheels_7;
    [HideInInspector]
    public bool Bought_Wheels_8;
    [HideInInspector]
    public bool Bought_Wheels_9;
    [HideInInspector]
    public bool Bought_Wheels_10;
    [HideInInspector]
    public bool Bought_Wheels_11;
    [HideInInspector]
    public bool Bought_Wheels_12;
    [HideInInspector]
    public bool Bought_Wheels_13;
    [HideInInspector]
    public bool Bought_Wheels_14;

    [HideInInspector]
    public bool Bought_WheelsColor_2;
    [HideInInspector]
    public bool Bought_WheelsColor_3;
    [HideInInspector]
    public bool Bought_WheelsColor_4;
    [HideInInspector]
    public bool Bought_WheelsColor_5;
    [HideInInspector]
    public bool Bought_WheelsColor_6;
    [HideInInspector]
    public bool Bought_WheelsColor_7;
    [HideInInspector]
    public bool Bought_WheelsColor_8;
    [HideInInspector]
    public bool Bought_WheelsColor_9;
    [HideInInspector]
    public bool Bought_WheelsColor_10;
    
    [HideInInspector]
    public bool Bought_Glass_2;
    [HideInInspector]
    public bool Bought_Glass_3;
    [HideInInspector]
    public bool Bought_Glass_4;
    [HideInInspector]
    public bool Bought_Glass_5;
    [HideInInspector]
    public bool Bought_Glass_6;
    [HideInInspector]
    public bool Bought_Glass_7;
    [HideInInspector]
    public bool Bought_Glass_8;
    [HideInInspector]
    public bool Bought_Glass_9;
    [HideInInspector]
    public bool Bought_Glass_10;

    [HideInInspector]
    public bool Bought_Neon_2;
    [HideInInspector]
    public bool Bought_Neon_3;
    [HideInInspector]
    public bool Bought_Neon_4;
    [HideInInspector]
    public bool Bought_Neon_5;
    [HideInInspector]
    public bool Bought_Neon_6;
    [HideInInspector]
    public bool Bought_Neon_7;
    [HideInInspector]
    public bool Bought_Neon_8;
    [HideInInspector]
    public bool Bought_Neon_9;
    [HideInInspector]
    public bool Bought_Neon_10;

	private int frameskip = 0;

    /// <summary>
    /// Currently chosen option per category, counted from 1. They are public, so a caller can set
    /// them and then call SetCarCustomization. Only paint is applied to the model there, but
    /// SaveCar persists all six.
    /// </summary>
    [HideInInspector]
    public int SelectedPaint = 1;
    [HideInInspector]
    public int SelectedDecals = 1;
    [HideInInspector]
    public int SelectedWheels = 1;
    [HideInInspector]
    public int SelectedWheelsColor = 1;
    [HideInInspector]
    public int SelectedGlass = 1;
    [HideInInspector]
    public int SelectedNeon = 1;

	private int popOpen = 0;

    /// <summary>
    /// Snapshot taken at the end of LoadCar and restored by BackToOriginal; nothing else in this
    /// class writes them.
    /// </summary>
    [HideInInspector]
    public int OriginalSelectedPaint = 1;
    [HideInInspector]
    public int OriginalSelectedDecals = 1;
    [HideInInspector]
    public int OriginalSelectedWheels = 1;
    [HideInInspector]
    public int OriginalSelectedWheelsColor = 1;
    [HideInInspector]
    public int OriginalSelectedGlass = 1;
    [HideInInspector]
    public int OriginalSelectedNeon = 1;

    /// <summary>
    /// The first option of each category starts owned. These defaults, together with the Selected
    /// values of 1, are what Start's first save writes, so a new vehicle loads owning and wearing
    /// option 1 in every category.
    /// </summary>
    [HideInInspector]
	public bool Bought_Paint_1 = true;
    [HideInInspector]
	public bool Bought_Decals_1 = true;
    [HideInInspector]
	public bool Bought_Wheels_1 = true;
    [HideInInspector]
	public bool Bought_WheelsColor_1 = true;
    [HideInInspector]
	public bool Bought_Glass_1 = true;
    [HideInInspector]
	public bool Bought_Neon_1 = true;

    private bool ForkLift_Up = false;
    private bool ForkLift_Down = false;


	void Awake () {
	}
	
	
	/// <summary>
	/// Order matters here. The ID must be known before any key is built, and the textures must be
	/// loaded before SetCarCustomization indexes them. The first save must come before LoadCar so
	/// that LoadCar finds real values instead of missing keys, which would read as selection 0 with
	/// nothing owned.
	/// </summary>
	private void Start()
	{
        // Reads characters 4 and 5 of the name as the ID, so Car_03 gives 3 and Car_12 gives 12.
        // The name must be at least six characters long or Substring throws. When parsing fails,
        // TryParse leaves VehicleID at 0 before the fallback below runs.
        if (!int.TryParse(this.gameObject.name.Substring(
			4,
			2
		), out VehicleID))
        {
            // Names starting with Truck skip the fallback and keep ID 0. For example, Truck_1
            // fails the parse because its characters 4 and 5 are k_.
            if (this.gameObject.name.Substring(
                0,
                5
            ) != "Truck")
            {
                // The fallback takes the first character after the first underscore as a
                // single-digit ID: Bike_7a fails the parse on _7, splits into Bike and 7a, and
                // gives 7. It throws if there is no underscore, if nothing follows it, or if that
                // character is not a digit, and IDs above 9 cannot come from this path.
                string[] strArr = this.gameObject.name.Split(new char[] { '_' });
                char[] charArr = strArr[1].ToCharArray();
                VehicleID = int.Parse(charArr[0].ToString());
            }
        }

        // LoadAll returns every Texture2D under that Resources folder; SetCarCustomization relies
        // on the array positions to pair each paint with its textures.
        PlayerBikeText = Resources.LoadAll<Texture2D>("BikePlayer");
		PlayerHelmText = Resources.LoadAll<Texture2D>("Helmets");

		// A stored 1, or a missing key, means this vehicle still needs its first save.
		FirstSave = PlayerPrefs.GetInt("Car_" + VehicleID + "_FirstSave", 1) == 1 ? true : false;
		
		if (FirstSave)
		{
			// Clears the flag and stores 0 before saving, so later runs skip this block and keep
			// the player's own saved state.
			FirstSave = false;
			Debug.Log("First Save Car: " + VehicleID);
			PlayerPrefs.SetInt("Car_" + (VehicleID) + "_FirstSave", 0);
			// Writes the field defaults (selection 1 everywhere, only option 1 owned) so that
			// LoadCar below has values to read.
			SaveCar();
		}
		
		LoadCar();
		FindWheels();
		DeactivateWheels();
		// Applies the loaded paint and, through its own SaveCar call, writes the loaded state
		// straight back to PlayerPrefs.
		SetCarCustomization();
	}


	private void FixedUpdate()
	{

	}
	
	/// <summary>
	/// Discards any selection made since the last LoadCar, which runs in Start and after each
	/// UnlockItem, and reapplies the result. Because SetCarCustomization saves, the restored values
	/// also overwrite whatever was stored.
	/// </summary>
	public void BackToOriginal()
	{
		// All six categories are restored, although only paint has a visible effect in
		// SetCarCustomization.
		SelectedPaint = OriginalSelectedPaint;
		SelectedDecals = OriginalSelectedDecals;
		SelectedWheels = OriginalSelectedWheels;
		SelectedWheelsColor = OriginalSelectedWheelsColor;
		SelectedGlass = OriginalSelectedGlass;
		SelectedNeon = OriginalSelectedNeon;

        SetCarCustomization();
	}

    public void FindWheels()
    {
    }

    public void DeactivateWheels()
    {
    }

    public void SetCarCustomization()
    {
    	// Only the paint selection changes the model; decals, wheels, wheel colour, glass and neon
    	// are saved but not applied. A value outside 1 to 10, such as the 0 that LoadCar reads
    	// from a missing key, matches no case and leaves the model unchanged, but SaveCar still
    	// runs.
    	switch (SelectedPaint)
    	{
			case 1:
		        // Case n tints Body's material and gives the rider mesh texture n - 1 from both
		        // arrays: material slot 1 gets the bike-rider texture and slot 0 the helmet
		        // texture. Reading renderer.material gives this renderer its own material
		        // instance, so the tint does not spread to other objects that share the asset.
		        this.transform.FindChild("Body").renderer.material.SetColor("_Color", Color.white);
		        this.transform.FindChild("Player/Skin_Mesh").renderer.materials[1].mainTexture = PlayerBikeText[0];
		        this.transform.FindChild("Player/Skin_Mesh").renderer.materials[0].mainTexture = PlayerHelmText[0];
		        break;
		    case 2:
		        this.transform.FindChild("Body").renderer.material.SetColor("_Color", Color.black);
		        this.transform.FindChild("Player/Skin_Mesh").renderer.materials[1].mainTexture = PlayerBikeText[1];
		        this.transform.FindChild("Player/Skin_Mesh").renderer.materials[0].mainTexture = PlayerHelmText[1];
		        break;
		    case 3:
		        this.transform.FindChild("Body").renderer.material.SetColor("_Color", Color.red);
		        this.transform.FindChild("Player/Skin_Mesh").renderer.materials[1].mainTexture = PlayerBikeText[2];
		        this.transform.FindChild("Player/Skin_Mesh").renderer.materials[0].mainTexture = PlayerHelmText[2];
		        break;
		    case 4:
		        // Colours without a Color constant are given as RGB components from 0 to 1; here
		        // case 4 uses (1, 0.6, 0.2) with texture index 3.
		        this.transform.FindChild("Body").renderer.material.SetColor("_Color", new Color(1.0f, 0.6f, 0.2f));
		        this.transform.FindChild("Player/Skin_Mesh").renderer.materials[1].mainTexture = PlayerBikeText[3];
		        this.transform.FindChild("Player/Skin_Mesh").renderer.materials[0].mainTexture = PlayerHelmText[3];
		        break;
		    case 5:
		        this.transform.FindChild("Body").renderer.material.SetColor("_Color", Color.yellow);
		        this.transform.FindChild("Player/Skin_Mesh").renderer.materials[1].mainTexture = PlayerBikeText[4];
		        this.transform.FindChild("Player/Skin_Mesh").renderer.materials[0].mainTexture = PlayerHelmText[4];
		        break;
		    case 6:
		        this.transform.FindChild("Body").renderer.material.SetColor("_Color", Color.green);
		        this.transform.FindChild("Player/Skin_Mesh").renderer.materials[1].mainTexture = PlayerBikeText[5];
		        this.transform.FindChild("Player/Skin_Mesh").renderer.materials[0].mainTexture = PlayerHelmText[5];
		        break;
		    case 7:
		        this.transform.FindChild("Body").renderer.material.SetColor("_Color", new Color(0.8f, 1.0f, 0.2f));
		        this.transform.FindChild("Player/Skin_Mesh").renderer.materials[1].mainTexture = PlayerBikeText[6];
		        this.transform.FindChild("Player/Skin_Mesh").renderer.materials[0].mainTexture = PlayerHelmText[6];
		        break;
		    case 8:
		        this.transform.FindChild("Body").renderer.material.SetColor("_Color", new Color(0.4f, 0.8f, 1.0f));
		        this.transform.FindChild("Player/Skin_Mesh").renderer.materials[1].mainTexture = PlayerBikeText[7];
		        this.transform.FindChild("Player/Skin_Mesh").renderer.materials[0].mainTexture = PlayerHelmText[7];
		        break;
		    case 9:
		        this.transform.FindChild("Body").renderer.material.SetColor("_Color", Color.blue);
		        this.transform.FindChild("Player/Skin_Mesh").renderer.materials[1].mainTexture = PlayerBikeText[8];
		        this.transform.FindChild("Player/Skin_Mesh").renderer.materials[0].mainTexture = PlayerHelmText[8];
		        break;
		    case 10:
		        this.transform.FindChild("Body").renderer.material.SetColor("_Color", new Color(0.6f, 0.2f, 1.0f));
		        this.transform.FindChild("Player/Skin_Mesh").renderer.materials[1].mainTexture = PlayerBikeText[9];
		        this.transform.FindChild("Player/Skin_Mesh").renderer.materials[0].mainTexture = PlayerHelmText[9];
		        break;
        }


        // Saving here persists every visual change at once, together with whatever the other five
        // selections hold, even though they were not applied.
        SaveCar();
    } 

    /// <summary>
    /// Writes the six selections and every ownership flag under keys of the form
    /// Car_&lt;ID&gt;&lt;Name&gt;. For example, ID 3 gives Car_3SelectedPaint and, for paint 2,
    /// Car_3Bought_Paint_2; unlike the first-save key, these keys have no underscore after the ID.
    /// Values are only set through PlayerPrefs.SetInt, and PlayerPrefs.Save is not called here.
    /// </summary>
    public void SaveCar()
    {
        int i = 0;

        PlayerPrefs.SetInt("Car_" + VehicleID + "SelectedPaint", SelectedPaint);
        PlayerPrefs.SetInt("Car_" + VehicleID + "SelectedDecals", SelectedDecals);
        PlayerPrefs.SetInt("Car_" + VehicleID + "SelectedWheels", SelectedWheels);
        PlayerPrefs.SetInt("Car_" + VehicleID + "SelectedWheelsColor", SelectedWheelsColor);
        PlayerPrefs.SetInt("Car_" + VehicleID + "SelectedGlass", SelectedGlass);
        PlayerPrefs.SetInt("Car_" + VehicleID + "SelectedNeon", SelectedNeon);

        CustomizeMenu CustomizeMenuScript = null;
        if(GameObject.Find("CustomizeMenuScript") != null)
        {
            CustomizeMenuScript = GameObject.Find("CustomizeMenuScript").GetComponent<CustomizeMenu>();
        }

        // Each category restarts at 1 because the flag fields are numbered from 1.
        i = 1;
        while (i <= 10)
        {
            // GetField looks up the public instance field by name and GetValue returns it boxed,
            // so the cast to bool is needed; true is stored as 1 and false as 0. If no field has
            // that name, GetField returns null and the GetValue call throws, so each loop bound
            // must equal that category's field count.
            PlayerPrefs.SetInt("Car_" + VehicleID + "Bought_Paint_" + (i), (bool)this.GetType().GetField("Bought_Paint_" + (i)).GetValue(this) == true ? 1 : 0);
            i++;
        }

        i = 1;
        while (i <= 13)
        {
            PlayerPrefs.SetInt("Car_" + VehicleID + "Bought_Decals_" + (i), (bool)this.GetType().GetField("Bought_Decals_" + (i)).GetValue(this) == true ? 1 : 0);
            i++;
        }

        i = 1;
        // Wheels run to 14, the largest category; decals above run to 13 and the rest to 10.
        while (i <= 14)
        {
            PlayerPrefs.SetInt("Car_" + VehicleID + "Bought_Wheels_" + (i), (bool)this.GetType().GetField("Bought_Wheels_" + (i)).GetValue(this) == true ? 1 : 0);
            i++;
        }

        i = 1;
        while (i <= 10)
        {
            PlayerPrefs.SetInt("Car_" + VehicleID + "Bought_WheelsColor_" + (i), (bool)this.GetType().GetField("Bought_WheelsColor_" + (i)).GetValue(this) == true ? 1 : 0);
            i++;
        }

        i = 1;
        while (i <= 10)
        {
            PlayerPrefs.SetInt("Car_" + VehicleID + "Bought_Glass_" + (i), (bool)this.GetType().GetField("Bought_Glass_" + (i)).GetValue(this) == true ? 1 : 0);
            i++;
        }

        i = 1;
        while (i <= 10)
        {
            PlayerPrefs.SetInt("Car_" + VehicleID + "Bought_Neon_" + (i), (bool)this.GetType().GetField("Bought_Neon_" + (i)).GetValue(this) == true ? 1 : 0);
            i++;
        }
    }

    /// <summary>
    /// Reads back exactly the keys SaveCar writes. GetInt without a default returns 0 for a missing
    /// key, so an unsaved vehicle would load selection 0 with nothing owned; Start's first save
    /// keeps that from happening.
    /// </summary>
    public void LoadCar()
    {
        // Example: after the first save of vehicle 3, Car_3SelectedPaint holds 1, so SelectedPaint
        // becomes 1 and SetCarCustomization later applies case 1 with texture index 0.
        SelectedPaint = PlayerPrefs.GetInt("Car_" + VehicleID + "SelectedPaint");
        SelectedDecals = PlayerPrefs.GetInt("Car_" + VehicleID + "SelectedDecals");
        SelectedWheels = PlayerPrefs.GetInt("Car_" + VehicleID + "SelectedWheels");
        SelectedWheelsColor = PlayerPrefs.GetInt("Car_" + VehicleID + "SelectedWheelsColor");
        SelectedGlass = PlayerPrefs.GetInt("Car_" + VehicleID + "SelectedGlass");
        SelectedNeon = PlayerPrefs.GetInt("Car_" + VehicleID + "SelectedNeon");

        // A flag counts as owned only when the stored value is exactly 1. The flags are read one
        // field at a time here rather than by reflection, so a new option needs a line here as
        // well as a new field and a larger loop bound in SaveCar.
        Bought_Paint_1 = PlayerPrefs.GetInt("Car_" + VehicleID + "Bought_Paint_1") == 1 ? true : false;
        Bought_Paint_2 = PlayerPrefs.GetInt("Car_" + VehicleID + "Bought_Paint_2") == 1 ? true : false;
        Bought_Paint_3 = PlayerPrefs.GetInt("Car_" + VehicleID + "Bought_Paint_3") == 1 ? true : false;
        Bought_Paint_4 = PlayerPrefs.GetInt("Car_" + VehicleID + "Bought_Paint_4") == 1 ? true : false;
        Bought_Paint_5 = PlayerPrefs.GetInt("Car_" + VehicleID + "Bought_Paint_5") == 1 ? true : false;
        Bought_Paint_6 = PlayerPrefs.GetInt("Car_" + VehicleID + "Bought_Paint_6") == 1 ? true : false;
        Bought_Paint_7 = PlayerPrefs.GetInt("Car_" + VehicleID + "Bought_Paint_7") == 1 ? true : false;
        Bought_Paint_8 = PlayerPrefs.GetInt("Car_" + VehicleID + "Bought_Paint_8") == 1 ? true : false;
        Bought_Paint_9 = PlayerPrefs.GetInt("Car_" + VehicleID + "Bought_Paint_9") == 1 ? true : false;
        Bought_Paint_10 = PlayerPrefs.GetInt("Car_" + VehicleID + "Bought_Paint_10") == 1 ? true : false;

        Bought_Decals_1 = PlayerPrefs.GetInt("Car_" + VehicleID + "Bought_Decals_1") == 1 ? true : false;
        Bought_Decals_2 = PlayerPrefs.GetInt("Car_" + VehicleID + "Bought_Decals_2") == 1 ? true : false;
        Bought_Decals_3 = PlayerPrefs.GetInt("Car_" + VehicleID + "Bought_Decals_3") == 1 ? true : false;
        Bought_Decals_4 = PlayerPrefs.GetInt("Car_" + VehicleID + "Bought_Decals_4") == 1 ? true : false;
        Bought_Decals_5 = PlayerPrefs.GetInt("Car_" + VehicleID + "Bought_Decals_5") == 1 ? true : false;
        Bought_Decals_6 = PlayerPrefs.GetInt("Car_" + VehicleID + "Bought_Decals_6") == 1 ? true : false;
        Bought_Decals_7 = PlayerPrefs.GetInt("Car_" + VehicleID + "Bought_Decals_7") == 1 ? true : false;
        Bought_Decals_8 = PlayerPrefs.GetInt("Car_" + VehicleID + "Bought_Decals_8") == 1 ? true : false;
        Bought_Decals_9 = PlayerPrefs.GetInt("Car_" + VehicleID + "Bought_Decals_9") == 1 ? true : false;
        Bought_Decals_10 = PlayerPrefs.GetInt("Car_" + VehicleID + "Bought_Decals_10") == 1 ? true : false;
        Bought_Decals_11 = PlayerPrefs.GetInt("Car_" + VehicleID + "Bought_Decals_11") == 1 ? true : false;
        Bought_Decals_12 = PlayerPrefs.GetInt("Car_" + VehicleID + "Bought_Decals_12") == 1 ? true : false;
        Bought_Decals_13 = PlayerPrefs.GetInt("Car_" + VehicleID + "Bought_Decals_13") == 1 ? true : false;

        Bought_Wheels_1 = PlayerPrefs.GetInt("Car_" + VehicleID + "Bought_Wheels_1") == 1 ? true : false;
        Bought_Wheels_2 = PlayerPrefs.GetInt("Car_" + VehicleID + "Bought_Wheels_2") == 1 ? true : false;
        Bought_Wheels_3 = PlayerPrefs.GetInt("Car_" + VehicleID + "Bought_Wheels_3") == 1 ? true : false;
        Bought_Wheels_4 = PlayerPrefs.GetInt("Car_" + VehicleID + "Bought_Wheels_4") == 1 ? true : false;
        Bought_Wheels_5 = PlayerPrefs.GetInt("Car_" + VehicleID + "Bought_Wheels_5") == 1 ? true : false;
        Bought_Wheels_6 = PlayerPrefs.GetInt("Car_" + VehicleID + "Bought_Wheels_6") == 1 ? true : false;
        Bought_Wheels_7 = PlayerPrefs.GetInt("Car_" + VehicleID + "Bought_Wheels_7") == 1 ? true : false;
        Bought_Wheels_8 = PlayerPrefs.GetInt("Car_" + VehicleID + "Bought_Wheels_8") == 1 ? true : false;
        Bought_Wheels_9 = PlayerPrefs.GetInt("Car_" + VehicleID + "Bought_Wheels_9") == 1 ? true : false;
        Bought_Wheels_10 = PlayerPrefs.GetInt("Car_" + VehicleID + "Bought_Wheels_10") == 1 ? true : false;
        Bought_Wheels_11 = PlayerPrefs.GetInt("Car_" + VehicleID + "Bought_Wheels_11") == 1 ? true : false;
        Bought_Wheels_12 = PlayerPrefs.GetInt("Car_" + VehicleID + "Bought_Wheels_12") == 1 ? true : false;
        Bought_Wheels_13 = PlayerPrefs.GetInt("Car_" + VehicleID + "Bought_Wheels_13") == 1 ? true : false;
        Bought_Wheels_14 = PlayerPrefs.GetInt("Car_" + VehicleID + "Bought_Wheels_14") == 1 ? true : false;

        Bought_WheelsColor_1 = PlayerPrefs.GetInt("Car_" + VehicleID + "Bought_WheelsColor_1") == 1 ? true : false;
        Bought_WheelsColor_2 = PlayerPrefs.GetInt("Car_" + VehicleID + "Bought_WheelsColor_2") == 1 ? true : false;
        Bought_WheelsColor_3 = PlayerPrefs.GetInt("Car_" + VehicleID + "Bought_WheelsColor_3") == 1 ? true : false;
        Bought_WheelsColor_4 = PlayerPrefs.GetInt("Car_" + VehicleID + "Bought_WheelsColor_4") == 1 ? true : false;
        Bought_WheelsColor_5 = PlayerPrefs.GetInt("Car_" + VehicleID + "Bought_WheelsColor_5") == 1 ? true : false;
        Bought_WheelsColor_6 = PlayerPrefs.GetInt("Car_" + VehicleID + "Bought_WheelsColor_6") == 1 ? true : false;
        Bought_WheelsColor_7 = PlayerPrefs.GetInt("Car_" + VehicleID + "Bought_WheelsColor_7") == 1 ? true : false;
        Bought_WheelsColor_8 = PlayerPrefs.GetInt("Car_" + VehicleID + "Bought_WheelsColor_8") == 1 ? true : false;
        Bought_WheelsColor_9 = PlayerPrefs.GetInt("Car_" + VehicleID + "Bought_WheelsColor_9") == 1 ? true : false;
        Bought_WheelsColor_10 = PlayerPrefs.GetInt("Car_" + VehicleID + "Bought_WheelsColor_10") == 1 ? true : false;

        Bought_Glass_1 = PlayerPrefs.GetInt("Car_" + VehicleID + "Bought_Glass_1") == 1 ? true : false;
        Bought_Glass_2 = PlayerPrefs.GetInt("Car_" + VehicleID + "Bought_Glass_2") == 1 ? true : false;
        Bought_Glass_3 = PlayerPrefs.GetInt("Car_" + VehicleID + "Bought_Glass_3") == 1 ? true : false;
        Bought_Glass_4 = PlayerPrefs.GetInt("Car_" + VehicleID + "Bought_Glass_4") == 1 ? true : false;
        Bought_Glass_5 = PlayerPrefs.GetInt("Car_" + VehicleID + "Bought_Glass_5") == 1 ? true : false;
        Bought_Glass_6 = PlayerPrefs.GetInt("Car_" + VehicleID + "Bought_Glass_6") == 1 ? true : false;
        Bought_Glass_7 = PlayerPrefs.GetInt("Car_" + VehicleID + "Bought_Glass_7") == 1 ? true : false;
        Bought_Glass_8 = PlayerPrefs.GetInt("Car_" + VehicleID + "Bought_Glass_8") == 1 ? true : false;
        Bought_Glass_9 = PlayerPrefs.GetInt("Car_" + VehicleID + "Bought_Glass_9") == 1 ? true : false;
        Bought_Glass_10 = PlayerPrefs.GetInt("Car_" + VehicleID + "Bought_Glass_10") == 1 ? true : false;

        Bought_Neon_1 = PlayerPrefs.GetInt("Car_" + VehicleID + "Bought_Neon_1") == 1 ? true : false;
        Bought_Neon_2 = PlayerPrefs.GetInt("Car_" + VehicleID + "Bought_Neon_2") == 1 ? true : false;
        Bought_Neon_3 = PlayerPrefs.GetInt("Car_" + VehicleID + "Bought_Neon_3") == 1 ? true : false;
        Bought_Neon_4 = PlayerPrefs.GetInt("Car_" + VehicleID + "Bought_Neon_4") == 1 ? true : false;
        Bought_Neon_5 = PlayerPrefs.GetInt("Car_" + VehicleID + "Bought_Neon_5") == 1 ? true : false;
        Bought_Neon_6 = PlayerPrefs.GetInt("Car_" + VehicleID + "Bought_Neon_6") == 1 ? true : false;
        Bought_Neon_7 = PlayerPrefs.GetInt("Car_" + VehicleID + "Bought_Neon_7") == 1 ? true : false;
        Bought_Neon_8 = PlayerPrefs.GetInt("Car_" + VehicleID + "Bought_Neon_8") == 1 ? true : false;
        Bought_Neon_9 = PlayerPrefs.GetInt("Car_" + VehicleID + "Bought_Neon_9") == 1 ? true : false;
        Bought_Neon_10 = PlayerPrefs.GetInt("Car_" + VehicleID + "Bought_Neon_10") == 1 ? true : false;

        // BackToOriginal goes back to what was loaded.
        OriginalSelectedPaint = SelectedPaint;
        OriginalSelectedDecals = SelectedDecals;
        OriginalSelectedWheels = SelectedWheels;
        OriginalSelectedWheelsColor = SelectedWheelsColor;
        OriginalSelectedGlass = SelectedGlass;
        OriginalSelectedNeon = SelectedNeon;
    }

    /// <summary>
    /// Marks one option as owned and never clears a flag. Type must be exactly Paint, Glass, Decal,
    /// Wheel, WheelsColor or Neon; Decal and Wheel differ from the field names Bought_Decals_n and
    /// Bought_Wheels_n. For example, ("Wheel", 14) sets Bought_Wheels_14, while ("Wheels", 3) or
    /// ("Paint", 11) changes nothing, yet the save and reload below still happen.
    /// </summary>
    public void UnlockItem(string Type, int ID)
    {
        // The category blocks are separate ifs rather than else-ifs, but a string can equal only
        // one Type, so at most one flag is set per call.
        if (Type == "Paint")
        {
            if (ID == 1)
            {
                Bought_Paint_1 = true;
            }

            if (ID == 2)
            {
                Bought_Paint_2 = true;
            }

            if (ID == 3)
            {
                Bought_Paint_3 = true;
            }

            if (ID == 4)
            {
                Bought_Paint_4 = true;
            }

            if (ID == 5)
            {
                Bought_Paint_5 = true;
            }

            if (ID == 6)
            {
                Bought_Paint_6 = true;
            }

            if (ID == 7)
            {
                Bought_Paint_7 = true;
            }

            if (ID == 8)
            {
                Bought_Paint_8 = true;
            }

            if (ID == 9)
            {
                Bought_Paint_9 = true;
            }

            if (ID == 10)
            {
                Bought_Paint_10 = true;
            }
        }
        
        if (Type == "Glass")
        {
            if (ID == 1)
            {
                Bought_Glass_1 = true;
            }

            if (ID == 2)
            {
                Bought_Glass_2 = true;
            }

            if (ID == 3)
            {
                Bought_Glass_3 = true;
            }

            if (ID == 4)
            {
                Bought_Glass_4 = true;
            }

            if (ID == 5)
            {
                Bought_Glass_5 = true;
            }

            if (ID == 6)
            {
                Bought_Glass_6 = true;
            }

            if (ID == 7)
            {
                Bought_Glass_7 = true;
            }

            if (ID == 8)
            {
                Bought_Glass_8 = true;
            }

            if (ID == 9)
            {
                Bought_Glass_9 = true;
            }

            if (ID == 10)
            {
                Bought_Glass_10 = true;
            }
        }

        if (Type == "Decal")
        {
            if (ID == 1)
            {
                Bought_Decals_1 = true;
            }

            if (ID == 2)
            {
                Bought_Decals_2 = true;
            }

            if (ID == 3)
            {
                Bought_Decals_3 = true;
            }

            if (ID == 4)
            {
                Bought_Decals_4 = true;
            }

            if (ID == 5)
            {
                Bought_Decals_5 = true;
            }

            if (ID == 6)
            {
                Bought_Decals_6 = true;
            }

            if (ID == 7)
            {
                Bought_Decals_7 = true;
            }

            if (ID == 8)
            {
                Bought_Decals_8 = true;
            }

            if (ID == 9)
            {
                Bought_Decals_9 = true;
            }

            if (ID == 10)
            {
                Bought_Decals_10 = true;
            }

            if (ID == 11)
            {
                Bought_Decals_11 = true;
            }

            if (ID == 12)
            {
                Bought_Decals_12 = true;
            }

            if (ID == 13)
            {
                Bought_Decals_13 = true;
            }
        }

        if (Type == "Wheel")
        {
            if (ID == 1)
            {
                Bought_Wheels_1 = true;
            }

            if (ID == 2)
            {
                Bought_Wheels_2 = true;
            }

            if (ID == 3)
            {
                Bought_Wheels_3 = true;
            }

            if (ID == 4)
            {
                Bought_Wheels_4 = true;
            }

            if (ID == 5)
            {
                Bought_Wheels_5 = true;
            }

            if (ID == 6)
            {
                Bought_Wheels_6 = true;
            }

            if (ID == 7)
            {
                Bought_Wheels_7 = true;
            }

            if (ID == 8)
            {
                Bought_Wheels_8 = true;
            }

            if (ID == 9)
            {
                Bought_Wheels_9 = true;
            }

            if (ID == 10)
            {
                Bought_Wheels_10 = true;
            }

            if (ID == 11)
            {
                Bought_Wheels_11 = true;
            }

            if (ID == 12)
            {
                Bought_Wheels_12 = true;
            }

            if (ID == 13)
            {
                Bought_Wheels_13 = true;
            }

            if (ID == 14)
            {
                Bought_Wheels_14 = true;
            }
        }

        if (Type == "WheelsColor")
        {
            if (ID == 1)
            {
                Bought_WheelsColor_1 = true;
            }

            if (ID == 2)
            {
                Bought_WheelsColor_2 = true;
            }

            if (ID == 3)
            {
                Bought_WheelsColor_3 = true;
            }

            if (ID == 4)
            {
                Bought_WheelsColor_4 = true;
            }

            if (ID == 5)
            {
                Bought_WheelsColor_5 = true;
            }

            if (ID == 6)
            {
                Bought_WheelsColor_6 = true;
            }

            if (ID == 7)
            {
                Bought_WheelsColor_7 = true;
            }

            if (ID == 8)
            {
                Bought_WheelsColor_8 = true;
            }

            if (ID == 9)
            {
                Bought_WheelsColor_9 = true;
            }

            if (ID == 10)
            {
                Bought_WheelsColor_10 = true;
            }
        }

        if (Type == "Neon")
        {
            if (ID == 1)
            {
                Bought_Neon_1 = true;
            }

            if (ID == 2)
            {
                Bought_Neon_2 = true;
            }

            if (ID == 3)
            {
                Bought_Neon_3 = true;
            }

            if (ID == 4)
            {
                Bought_Neon_4 = true;
            }

            if (ID == 5)
            {
                Bought_Neon_5 = true;
            }

            if (ID == 6)
            {
                Bought_Neon_6 = true;
            }

            if (ID == 7)
            {
                Bought_Neon_7 = true;
            }

            if (ID == 8)
            {
                Bought_Neon_8 = true;
            }

            if (ID == 9)
            {
                Bought_Neon_9 = true;
            }

            if (ID == 10)
            {
                Bought_Neon_10 = true;
            }
        }

        // Persists the new flag together with the current selections, including any that were set
        // but not applied.
        SaveCar();
        // Reloading refreshes every field from PlayerPrefs and moves the Original snapshot to the
        // current selections. A later BackToOriginal therefore returns to the selections in effect
        // at unlock time, not to those loaded in Start.
        LoadCar();
    }

    /// <summary>
    /// Start never sets TempLight to match the initial LightsOn of true, so the first call always
    /// hides the light, whatever its active state was before.
    /// </summary>
    public void LightSwitch()
    {
        LightsOn = !LightsOn;
        TempLight.SetActive(LightsOn);
    }
}
