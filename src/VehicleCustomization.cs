/*
 * Controls a vehicle's cosmetic setup: paint, glass, decals, wheel model and colour, neon, and
 * licence-plate text. It also keeps per-vehicle ownership flags for each item and stores both in
 * PlayerPrefs. Start gives a new vehicle its defaults, then loads the saved choices and applies
 * them to the model. UnlockItem marks an item as owned, then writes and reads back the whole
 * record. Choices can be changed on the public Selected fields, shown with
 * SetVehicleCustomization, and undone with BackToOriginal back to the last loaded snapshot.
 */
using UnityEngine;

/* Handles Data Saving and Shaders for body and neon*/
public class VehicleCustomization : MonoBehaviour, IVehicleUserControl {

	[HideInInspector]
	public float h = 0;
	[HideInInspector]
	public float v = 0;
	/// <summary>
	/// Its Prefix starts every PlayerPrefs key this component reads or writes, so vehicles with
	/// different prefixes keep separate records.
	/// </summary>
	public VehicleConfiguration VehicleConfig = new VehicleConfiguration();
	private CarController car;								//The vehicle controller
	[HideInInspector]
	public bool Braking;                                     //If car is Braking
	/// <summary>
	/// Supplies SelectedCar, which picks the decal folder, and LicensePlate, which is written onto
	/// both plates; it must be assigned before Start runs.
	/// </summary>
	public Save_score saves;								 //Game Saves
	public RotatableGuiItem Steer;
	public Material BrakeShader=null;						//Breaking Shader
	/// <summary>
	/// Index into the Body renderer's materials array and must be in range. If it equals
	/// GlassShaderNum, the glass material loaded second takes that slot, and the decal and cubemap
	/// calls then act on the glass material.
	/// </summary>
	public int BodyShaderNum=1;								//Body material slot
	public int GlassShaderNum=1;							//Glass material slot
	public GameObject Body;									//Body of the vehicle
	public GameObject LenseFlare_1;							//Headlight FX
	public GameObject LenseFlare_2;
	/// <summary>
	/// Used as the decal whenever SelectedDecals is 1 or less.
	/// </summary>
	public Texture2D APzero;								//Default decal
	public bool LightsOn=true;
	[HideInInspector]
	public GameObject Wheel_1;								//Possition of the wheels
	[HideInInspector]
	public GameObject Wheel_2;
	[HideInInspector]
	public GameObject Wheel_3;
	[HideInInspector]
	public GameObject Wheel_4;

	[HideInInspector]
	private GameObject Icon_Unlock;							//Buy Icon
	public GameObject TempLight;
	/// <summary>
	/// Thirteen slots, indexed by the two-digit suffix of each decal texture's name; slot n-1 is
	/// shown for SelectedDecals n.
	/// </summary>
	public Texture2D[] TempCarDecals;						//Temporary list of decals. Are put into the material
	private GameObject LicensePlateFront;					//Front license plate
	private GameObject LicensePlateBack;					//Back License Plate
	public bool FirstSave;
	/// <summary>
	/// Parsed from the object's name in Start; it keeps the PlayerPrefs keys of different vehicles
	/// apart.
	/// </summary>
	private int VehicleID;
	private GameObject HUD;
	private GameObject SteerW;

	//Stuff for Saving
	
	[HideInInspector]	
	public int SelectedPaint=1;
	[HideInInspector]
	public int SelectedDecals=1;
	[HideInInspector]
	public int SelectedWheels=1;
	[HideInInspector]
	public int SelectedWheelsColor=1;
	[HideInInspector]
	public int SelectedGlass=1;
	/// <summary>
	/// A value of 1 or less means no neon; all four neon renderers are then hidden.
	/// </summary>
	[HideInInspector]
	public int SelectedNeon=1;
	
	/// <summary>
	/// These values are restored by BackToOriginal; LoadVehicle sets them from the saved data.
	/// </summary>
	[HideInInspector]
	public int OriginalSelectedPaint=1;			//Use this to backup the stuff on the car.
	[HideInInspector]
	public int OriginalSelectedDecals=1;
	[HideInInspector]
	public int OriginalSelectedWheels=1;
	[HideInInspector]
	public int OriginalSelectedWheelsColor=1;
	[HideInInspector]
	public int OriginalSelectedGlass=1;
	[HideInInspector]
	public int OriginalSelectedNeon=1;
	[HideInInspector]
	public bool Bought_Paint_1=true;
	[HideInInspector]
	public bool Bought_Paint_2=false;
	[HideInInspector]
	public bool Bought_Paint_3=false;
	[HideInInspector]
	public bool Bought_Paint_4=false;
	[HideInInspector]
	public bool Bought_Paint_5=false;
	[HideInInspector]
	public bool Bought_Paint_6=false;
	[HideInInspector]
	public bool Bought_Paint_7=false;
	[HideInInspector]
	public bool Bought_Paint_8=false;
	[HideInInspector]
	public bool Bought_Paint_9=false;
	[HideInInspector]
	public bool Bought_Paint_10=false;
	[HideInInspector]
	public bool Bought_Decals_1=true;
	[HideInInspector]
	public bool Bought_Decals_2=false;
	[HideInInspector]
	public bool Bought_Decals_3=false;
	[HideInInspector]
	public bool Bought_Decals_4=false;
	[HideInInspector]
	public bool Bought_Decals_5=false;
	[HideInInspector]
	public bool Bought_Decals_6=false;
	[HideInInspector]
	public bool Bought_Decals_7=false;
	[HideInInspector]
	public bool Bought_Decals_8=false;
	[HideInInspector]
	public bool Bought_Decals_9=false;
	[HideInInspector]
	public bool Bought_Decals_10=false;
	[HideInInspector]
	public bool Bought_Decals_11=false;
	[HideInInspector]
	public bool Bought_Decals_12=false;
	[HideInInspector]
	public bool Bought_Decals_13=false;
	[HideInInspector]
	public bool Bought_Wheels_1=true;
	[HideInInspector]
	public bool Bought_Wheels_2	=false;
	[HideInInspector]
	public bool Bought_Wheels_3=false;
	[HideInInspector]
	public bool Bought_Wheels_4=false;
	[HideInInspector]
	public bool Bought_Wheels_5=false;
	[HideInInspector]
	public bool Bought_Wheels_6=false;
	[HideInInspector]
	public bool Bought_Wheels_7=false;
	[HideInInspector]
	public bool Bought_Wheels_8=false;
	[HideInInspector]
	public bool Bought_Wheels_9=false;
	[HideInInspector]
	public bool Bought_Wheels_10=false;
	[HideInInspector]
	public bool Bought_Wheels_11=false;
	[HideInInspector]
	public bool Bought_Wheels_12=false;
	[HideInInspector]
	public bool Bought_Wheels_13=false;
	[HideInInspector]
	public bool Bought_Wheels_14=false;
	[HideInInspector]
	public bool Bought_WheelsColor_1=true;
	[HideInInspector]
	public bool Bought_WheelsColor_2=false;
	[HideInInspector]
	public bool Bought_WheelsColor_3=false;
	[HideInInspector]
	public bool Bought_WheelsColor_4=false;
	[HideInInspector]
	public bool Bought_WheelsColor_5=false;
	[HideInInspector]
	public bool Bought_WheelsColor_6=false;
	[HideInInspector]
	public bool Bought_WheelsColor_7=false;
	[HideInInspector]
	public bool Bought_WheelsColor_8=false;
	[HideInInspector]
	public bool Bought_WheelsColor_9=false;
	[HideInInspector]
	public bool Bought_WheelsColor_10=false;
	[HideInInspector]
	public bool Bought_Glass_1=true;
	[HideInInspector]
	public bool Bought_Glass_2=false;
	[HideInInspector]
	public bool Bought_Glass_3=false;
	[HideInInspector]
	public bool Bought_Glass_4=false;
	[HideInInspector]
	public bool Bought_Glass_5=false;
	[HideInInspector]
	public bool Bought_Glass_6=false;
	[HideInInspector]
	public bool Bought_Glass_7=false;
	[HideInInspector]
	public bool Bought_Glass_8=false;
	[HideInInspector]
	public bool Bought_Glass_9=false;
	[HideInInspector]
	public bool Bought_Glass_10=false;
	[HideInInspector]
	public bool Bought_Neon_1=true;
	[HideInInspector]
	public bool Bought_Neon_2=false;
	[HideInInspector]
	public bool Bought_Neon_3=false;
	[HideInInspector]
	public bool Bought_Neon_4=false;
	[HideInInspector]
	public bool Bought_Neon_5=false;
	[HideInInspector]
	public bool Bought_Neon_6=false;
	[HideInInspector]
	public bool Bought_Neon_7=false;
	[HideInInspector]
	public bool Bought_Neon_8=false;
	[HideInInspector]
	public bool Bought_Neon_9=false;
	[HideInInspector]
	public bool Bought_Neon_10=false;
	
	

	void Awake ()
	{
		
		
	}

	// Use this for initialization
	void Start ()
	{
		// The unlock icon is searched for only in the customisation scene.
		if (Application.loadedLevelName == "CustomizeMenu") 
		{
		Icon_Unlock=GameObject.Find("UnlockBG");
		}
		HUD=GameObject.Find("UI Root");
		// Objects whose names start with "Truck" or "ForkL" skip all loading and customisation.
		// Names shorter than six characters cannot pass the substring calls here and below.
		if ((gameObject.name.Substring(0,5)!="Truck" ) && (gameObject.name.Substring(0,5)!="ForkL" ) )
		{
			// Characters 4 and 5 of the name give the ID; for example, "07" there yields 7. If
			// they are not digits, TryParse leaves VehicleID at 0.
			int.TryParse(gameObject.name.Substring(4,2),out VehicleID);
			// Loads every texture in the decal folder of the car chosen in the save data.
			Texture2D[] Temp = Resources.LoadAll<Texture2D>("Decals/Car_"+saves.SelectedCar);
			TempCarDecals= new Texture2D[13];
			// Slot 0 first receives whichever texture comes first; the loop below then overwrites
			// it if a texture with suffix 00 exists.
			TempCarDecals[0]=Temp[0];
			for (int i =0; i<Temp.Length;i++)
			{
				// A texture named with the suffix "05" goes to slot 5, so every texture in the
				// folder must end in two digits from 00 to 12.
				TempCarDecals[int.Parse(Temp[i].name.Substring(Temp[i].name.Length-2))]=Temp[i];
			}
			
		// A stored 1 under Prefix+id+"_FirstSave", or a missing key, means this car has never been
		// saved.
		FirstSave=(PlayerPrefs.GetInt(VehicleConfig.Prefix+VehicleID+"_FirstSave",1)==1)?true:false;
		// The flag is cleared at once and the key set to 0, so the defaults are written only on
		// the first Start for this prefix and ID.
		if (FirstSave){
			FirstSave=false;
			Debug.Log("First Save "+VehicleConfig.Prefix+": "+VehicleID);
			PlayerPrefs.SetInt(VehicleConfig.Prefix+VehicleID+"_FirstSave",0);
			// Saving the inspector defaults before LoadVehicle matters: without it, every missing
			// key would read as 0, leaving nothing owned and no valid item selected.
			SaveVehicle();
		}
		LoadVehicle();
		FindWheels();
		DeactivateWheels();
		// SetVehicleCustomization repeats FindWheels and DeactivateWheels itself, so the two calls
		// above only run earlier.
		SetVehicleCustomization();
		}
	}

	/// <summary>
	/// Restores the choices captured by the last LoadVehicle and redraws the car. Ownership flags
	/// and PlayerPrefs are left unchanged.
	/// </summary>
	public void BackToOriginal(){
		
		SelectedPaint=OriginalSelectedPaint;
		SelectedDecals=OriginalSelectedDecals;
		SelectedWheels=OriginalSelectedWheels;
		SelectedWheelsColor=OriginalSelectedWheelsColor;
		SelectedGlass=OriginalSelectedGlass;
		SelectedNeon=OriginalSelectedNeon;
		SetVehicleCustomization();
	}
	/// <summary>
	/// Looks up the four wheel holders as direct children by name; each must exist, or
	/// dereferencing the missing result fails.
	/// </summary>
	public void FindWheels()
	{
		Wheel_1=transform.FindChild("Wheel_1").gameObject;
		Wheel_2=transform.FindChild("Wheel_2").gameObject;
		Wheel_3=transform.FindChild("Wheel_3").gameObject;
		Wheel_4=transform.FindChild("Wheel_4").gameObject;
	}
	/// <summary>
	/// Hides every wheel variant under each holder, so that SetVehicleCustomization can then show
	/// exactly the selected one.
	/// </summary>
	public void DeactivateWheels()
	{
		for(int Q=1;Q<=4;Q++)
		{
			// Gets the holder by field name, so Wheel_1 to Wheel_4 must stay public instance
			// fields.
			GameObject Holder = (GameObject) this.GetType().GetField("Wheel_"+Q).GetValue(this);
			// Every variant Wheel_1 to Wheel_(childCount) is switched off.
			for (int i =1; i<=Holder.transform.childCount;i++)
			{
				Holder.transform.FindChild("Wheel_"+i).gameObject.SetActive(false);			
			}
		}
	}
	/// <summary>
	/// Applies the current Selected values to the model: plate text, body and glass materials with
	/// decal and reflection settings, neon, and the chosen wheel on each holder. It reloads the
	/// materials from Resources on every call.
	/// </summary>
	public void SetVehicleCustomization(){
		Debug.Log("Customize car");
		FindWheels();
		DeactivateWheels();
		// Each licence plate is expected to have a child named TXT carrying a TextMesh.
		LicensePlateFront=transform.FindChild("LicensePlateFront").transform.FindChild("TXT").gameObject;
		LicensePlateBack=transform.FindChild("LicensePlateBack").transform.FindChild("TXT").gameObject;
		LicensePlateFront.GetComponent<TextMesh>().text=saves.LicensePlate;
		LicensePlateBack.GetComponent<TextMesh>().text=saves.LicensePlate;
		// Renderer.materials returns an array copy, so the slot changes take effect only when the
		// array is assigned back below.
		Material[] Mat = Body.GetComponent<MeshRenderer>().materials;
		Mat[BodyShaderNum]=Resources.Load<Material>("Materials/Body_"+SelectedPaint);
		Mat[GlassShaderNum]=Resources.Load<Material>("Materials/Glass_"+SelectedGlass);
		// The decal is first reset to APzero; a bought decal then replaces it only when one is
		// selected.
		Mat[BodyShaderNum].SetTexture("_DecalMap", null);
		Mat[BodyShaderNum].SetTexture("_DecalMap", APzero);
		// SelectedDecals 1 keeps APzero; SelectedDecals 3 uses TempCarDecals[2].
		if (SelectedDecals-1>0)
		{
		Mat[BodyShaderNum].SetTexture("_DecalMap", TempCarDecals[SelectedDecals-1]);
		} 
		// A missing HighQualityCars key reads as 0, which clears the reflection cubemaps on body
		// and glass.
		if(PlayerPrefs.GetInt("HighQualityCars")==0)
		{
		Mat[BodyShaderNum].SetTexture("_Cube", null);
		Mat[GlassShaderNum].SetTexture("_Cube", null);
		}
		else
		{
		// In high quality, the body's reflection component is marked as not yet created instead.
		Body.GetComponent<RenderCubemapReflection>().CubeMapCreated=false;
		}
		Body.GetComponent<MeshRenderer>().materials=Mat;
		for (int i =1;i<=4;i++)
		{
			// Each of NeonLight_1 to NeonLight_4 must exist as a direct child with a MeshRenderer.
			if (SelectedNeon>1)
			{
			transform.FindChild("NeonLight_"+i).gameObject.GetComponent<MeshRenderer>().enabled=true;
			transform.FindChild("NeonLight_"+i).gameObject.GetComponent<MeshRenderer>().material= Resources.Load<Material>("Materials/Neon_"+SelectedNeon);
			} else {
			transform.FindChild("NeonLight_"+i).gameObject.GetComponent<MeshRenderer>().enabled=false;	
			}
		}


		// The same wheel model and colour are applied to all four holders.
		for (int i=1;i<=4;i++)
		{
			GameObject Holder = (GameObject) this.GetType().GetField("Wheel_"+i).GetValue(this);
			// Only variant number SelectedWheels is shown; the others stay hidden from
			// DeactivateWheels.
			Holder.transform.FindChild("Wheel_"+SelectedWheels).gameObject.SetActive(true);
			Holder.transform.FindChild("Wheel_"+SelectedWheels).gameObject.GetComponent<MeshRenderer>().material=Resources.Load<Material>("Materials/Wheel_"+SelectedWheelsColor);
			// Low quality removes the wheel's cubemap and turns its reflection component off; high
			// quality turns it on and calls Regenerate.
			if(PlayerPrefs.GetInt("HighQualityCars")==0)
			{
			Holder.transform.FindChild("Wheel_"+SelectedWheels).gameObject.GetComponent<MeshRenderer>().material.SetTexture("_Cube", null);
			Holder.transform.FindChild("Wheel_"+SelectedWheels).gameObject.GetComponent<RenderCubemapReflection>().enabled=false;
			}
			else
			{
			Holder.transform.FindChild("Wheel_"+SelectedWheels).gameObject.GetComponent<RenderCubemapReflection>().enabled=true;
			Holder.transform.FindChild("Wheel_"+SelectedWheels).gameObject.GetComponent<RenderCubemapReflection>().Regenerate();
			}
		}
	}
	
	
	
	
	
	/// <summary>
	/// Writes the six choices and every ownership flag under Prefix+VehicleID+field name, with no
	/// separator after the ID. Flags are stored as 1 for owned and 0 otherwise.
	/// </summary>
	public void SaveVehicle()
	{
		
		int i =0;
		// For VehicleID 7, the key here is Prefix followed by "7SelectedPaint".
		PlayerPrefs.SetInt(VehicleConfig.Prefix+VehicleID+"SelectedPaint",SelectedPaint);
		PlayerPrefs.SetInt(VehicleConfig.Prefix+VehicleID+"SelectedDecals",SelectedDecals);
		PlayerPrefs.SetInt(VehicleConfig.Prefix+VehicleID+"SelectedWheels",SelectedWheels);
		PlayerPrefs.SetInt(VehicleConfig.Prefix+VehicleID+"SelectedWheelsColor",SelectedWheelsColor);
		PlayerPrefs.SetInt(VehicleConfig.Prefix+VehicleID+"SelectedGlass",SelectedGlass);
		PlayerPrefs.SetInt(VehicleConfig.Prefix+VehicleID+"SelectedNeon",SelectedNeon);
		CustomizeMenu Temp =null;
		if (GameObject.Find("CustomizeMenuScript")!=null)
		Temp = GameObject.Find("CustomizeMenuScript").GetComponent<CustomizeMenu>();
		// Loop bounds 10, 13, 14, 10, 10 and 10 match the number of declared fields in each group;
		// a name with no field behind it would leave GetField without a result.
		for(i=1; i<=10;i++)
		{
		PlayerPrefs.SetInt(VehicleConfig.Prefix+VehicleID+"Bought_Paint_"+i,((bool) this.GetType().GetField("Bought_Paint_"+i).GetValue(this)==true)?1:0);	
		}	
		for(i=1; i<=13;i++)
		{
		PlayerPrefs.SetInt(VehicleConfig.Prefix+VehicleID+"Bought_Decals_"+i,((bool) this.GetType().GetField("Bought_Decals_"+i).GetValue(this)==true)?1:0);
		}
		for(i=1; i<=14;i++)
		{
		PlayerPrefs.SetInt(VehicleConfig.Prefix+VehicleID+"Bought_Wheels_"+i,((bool) this.GetType().GetField("Bought_Wheels_"+i).GetValue(this)==true)?1:0);
		}
		for(i=1; i<=10;i++)
		{
		PlayerPrefs.SetInt(VehicleConfig.Prefix+VehicleID+"Bought_WheelsColor_"+i,((bool) this.GetType().GetField("Bought_WheelsColor_"+i).GetValue(this)==true)?1:0);
		}
		for(i=1; i<=10;i++)
		{
		PlayerPrefs.SetInt(VehicleConfig.Prefix+VehicleID+"Bought_Glass_"+i,((bool) this.GetType().GetField("Bought_Glass_"+i).GetValue(this)==true)?1:0);
		}
		for(i=1; i<=10;i++)
		{
		PlayerPrefs.SetInt(VehicleConfig.Prefix+VehicleID+"Bought_Neon_"+i,((bool) this.GetType().GetField("Bought_Neon_"+i).GetValue(this)==true)?1:0);
		}
	}
	
	/// <summary>
	/// Reads back what SaveVehicle wrote, then snapshots the choices for BackToOriginal. Any
	/// unsaved changes to the Selected fields are overwritten.
	/// </summary>
	public void LoadVehicle()
	{
		
		// GetInt with no default returns 0 for a missing key, which is why Start saves once before
		// the first load.
		SelectedPaint = PlayerPrefs.GetInt(VehicleConfig.Prefix+VehicleID+"SelectedPaint");
		SelectedDecals = PlayerPrefs.GetInt(VehicleConfig.Prefix+VehicleID+"SelectedDecals");
		SelectedWheels = PlayerPrefs.GetInt(VehicleConfig.Prefix+VehicleID+"SelectedWheels");
		SelectedWheelsColor = PlayerPrefs.GetInt(VehicleConfig.Prefix+VehicleID+"SelectedWheelsColor");
		SelectedGlass = PlayerPrefs.GetInt(VehicleConfig.Prefix+VehicleID+"SelectedGlass");
		SelectedNeon = PlayerPrefs.GetInt(VehicleConfig.Prefix+VehicleID+"SelectedNeon");
		// Only a stored 1 counts as owned; missing keys and any other value read as not owned.
		Bought_Paint_1 = (PlayerPrefs.GetInt(VehicleConfig.Prefix+VehicleID+"Bought_Paint_1")==1)?true:false;
		Bought_Paint_2 = (PlayerPrefs.GetInt(VehicleConfig.Prefix+VehicleID+"Bought_Paint_2")==1)?true:false;
		Bought_Paint_3 = (PlayerPrefs.GetInt(VehicleConfig.Prefix+VehicleID+"Bought_Paint_3")==1)?true:false;
		Bought_Paint_4 = (PlayerPrefs.GetInt(VehicleConfig.Prefix+VehicleID+"Bought_Paint_4")==1)?true:false;
		Bought_Paint_5 = (PlayerPrefs.GetInt(VehicleConfig.Prefix+VehicleID+"Bought_Paint_5")==1)?true:false;
		Bought_Paint_6 = (PlayerPrefs.GetInt(VehicleConfig.Prefix+VehicleID+"Bought_Paint_6")==1)?true:false;
		Bought_Paint_7 = (PlayerPrefs.GetInt(VehicleConfig.Prefix+VehicleID+"Bought_Paint_7")==1)?true:false;
		Bought_Paint_8 = (PlayerPrefs.GetInt(VehicleConfig.Prefix+VehicleID+"Bought_Paint_8")==1)?true:false;
		Bought_Paint_9 = (PlayerPrefs.GetInt(VehicleConfig.Prefix+VehicleID+"Bought_Paint_9")==1)?true:false;
		Bought_Paint_10 = (PlayerPrefs.GetInt(VehicleConfig.Prefix+VehicleID+"Bought_Paint_10")==1)?true:false;
		Bought_Decals_1 = (PlayerPrefs.GetInt(VehicleConfig.Prefix+VehicleID+"Bought_Decals_1")==1)?true:false;
		Bought_Decals_2 = (PlayerPrefs.GetInt(VehicleConfig.Prefix+VehicleID+"Bought_Decals_2")==1)?true:false;
		Bought_Decals_3 = (PlayerPrefs.GetInt(VehicleConfig.Prefix+VehicleID+"Bought_Decals_3")==1)?true:false;
		Bought_Decals_4 = (PlayerPrefs.GetInt(VehicleConfig.Prefix+VehicleID+"Bought_Decals_4")==1)?true:false;
		Bought_Decals_5 = (PlayerPrefs.GetInt(VehicleConfig.Prefix+VehicleID+"Bought_Decals_5")==1)?true:false;
		Bought_Decals_6 = (PlayerPrefs.GetInt(VehicleConfig.Prefix+VehicleID+"Bought_Decals_6")==1)?true:false;
		Bought_Decals_7 = (PlayerPrefs.GetInt(VehicleConfig.Prefix+VehicleID+"Bought_Decals_7")==1)?true:false;
		Bought_Decals_8 = (PlayerPrefs.GetInt(VehicleConfig.Prefix+VehicleID+"Bought_Decals_8")==1)?true:false;
		Bought_Decals_9 = (PlayerPrefs.GetInt(VehicleConfig.Prefix+VehicleID+"Bought_Decals_9")==1)?true:false;
		Bought_Decals_10 = (PlayerPrefs.GetInt(VehicleConfig.Prefix+VehicleID+"Bought_Decals_10")==1)?true:false;
		Bought_Decals_11 = (PlayerPrefs.GetInt(VehicleConfig.Prefix+VehicleID+"Bought_Decals_11")==1)?true:false;
		Bought_Decals_12 = (PlayerPrefs.GetInt(VehicleConfig.Prefix+VehicleID+"Bought_Decals_12")==1)?true:false;
		Bought_Decals_13 = (PlayerPrefs.GetInt(VehicleConfig.Prefix+VehicleID+"Bought_Decals_13")==1)?true:false;
		Bought_Wheels_1 = (PlayerPrefs.GetInt(VehicleConfig.Prefix+VehicleID+"Bought_Wheels_1")==1)?true:false;
		Bought_Wheels_2 = (PlayerPrefs.GetInt(VehicleConfig.Prefix+VehicleID+"Bought_Wheels_2")==1)?true:false;
		Bought_Wheels_3 = (PlayerPrefs.GetInt(VehicleConfig.Prefix+VehicleID+"Bought_Wheels_3")==1)?true:false;
		Bought_Wheels_4 = (PlayerPrefs.GetInt(VehicleConfig.Prefix+VehicleID+"Bought_Wheels_4")==1)?true:false;
		Bought_Wheels_5 = (PlayerPrefs.GetInt(VehicleConfig.Prefix+VehicleID+"Bought_Wheels_5")==1)?true:false;
		Bought_Wheels_6 = (PlayerPrefs.GetInt(VehicleConfig.Prefix+VehicleID+"Bought_Wheels_6")==1)?true:false;
		Bought_Wheels_7 = (PlayerPrefs.GetInt(VehicleConfig.Prefix+VehicleID+"Bought_Wheels_7")==1)?true:false;
		Bought_Wheels_8 = (PlayerPrefs.GetInt(VehicleConfig.Prefix+VehicleID+"Bought_Wheels_8")==1)?true:false;
		Bought_Wheels_9 = (PlayerPrefs.GetInt(VehicleConfig.Prefix+VehicleID+"Bought_Wheels_9")==1)?true:false;
		Bought_Wheels_10 = (PlayerPrefs.GetInt(VehicleConfig.Prefix+VehicleID+"Bought_Wheels_10")==1)?true:false;
		Bought_Wheels_11 = (PlayerPrefs.GetInt(VehicleConfig.Prefix+VehicleID+"Bought_Wheels_11")==1)?true:false;
		Bought_Wheels_12 = (PlayerPrefs.GetInt(VehicleConfig.Prefix+VehicleID+"Bought_Wheels_12")==1)?true:false;
		Bought_Wheels_13 = (PlayerPrefs.GetInt(VehicleConfig.Prefix+VehicleID+"Bought_Wheels_13")==1)?true:false;
		Bought_Wheels_14 = (PlayerPrefs.GetInt(VehicleConfig.Prefix+VehicleID+"Bought_Wheels_14")==1)?true:false;
		Bought_WheelsColor_1 = (PlayerPrefs.GetInt(VehicleConfig.Prefix+VehicleID+"Bought_WheelsColor_1")==1)?true:false;
		Bought_WheelsColor_2 = (PlayerPrefs.GetInt(VehicleConfig.Prefix+VehicleID+"Bought_WheelsColor_2")==1)?true:false;
		Bought_WheelsColor_3 = (PlayerPrefs.GetInt(VehicleConfig.Prefix+VehicleID+"Bought_WheelsColor_3")==1)?true:false;
		Bought_WheelsColor_4 = (PlayerPrefs.GetInt(VehicleConfig.Prefix+VehicleID+"Bought_WheelsColor_4")==1)?true:false;
		Bought_WheelsColor_5 = (PlayerPrefs.GetInt(VehicleConfig.Prefix+VehicleID+"Bought_WheelsColor_5")==1)?true:false;
		Bought_WheelsColor_6 = (PlayerPrefs.GetInt(VehicleConfig.Prefix+VehicleID+"Bought_WheelsColor_6")==1)?true:false;
		Bought_WheelsColor_7 = (PlayerPrefs.GetInt(VehicleConfig.Prefix+VehicleID+"Bought_WheelsColor_7")==1)?true:false;
		Bought_WheelsColor_8 = (PlayerPrefs.GetInt(VehicleConfig.Prefix+VehicleID+"Bought_WheelsColor_8")==1)?true:false;
		Bought_WheelsColor_9 = (PlayerPrefs.GetInt(VehicleConfig.Prefix+VehicleID+"Bought_WheelsColor_9")==1)?true:false;
		Bought_WheelsColor_10 = (PlayerPrefs.GetInt(VehicleConfig.Prefix+VehicleID+"Bought_WheelsColor_10")==1)?true:false;
		Bought_Glass_1 = (PlayerPrefs.GetInt(VehicleConfig.Prefix+VehicleID+"Bought_Glass_1")==1)?true:false;
		Bought_Glass_2 = (PlayerPrefs.GetInt(VehicleConfig.Prefix+VehicleID+"Bought_Glass_2")==1)?true:false;
		Bought_Glass_3 = (PlayerPrefs.GetInt(VehicleConfig.Prefix+VehicleID+"Bought_Glass_3")==1)?true:false;
		Bought_Glass_4 = (PlayerPrefs.GetInt(VehicleConfig.Prefix+VehicleID+"Bought_Glass_4")==1)?true:false;
		Bought_Glass_5 = (PlayerPrefs.GetInt(VehicleConfig.Prefix+VehicleID+"Bought_Glass_5")==1)?true:false;
		Bought_Glass_6 = (PlayerPrefs.GetInt(VehicleConfig.Prefix+VehicleID+"Bought_Glass_6")==1)?true:false;
		Bought_Glass_7 = (PlayerPrefs.GetInt(VehicleConfig.Prefix+VehicleID+"Bought_Glass_7")==1)?true:false;
		Bought_Glass_8 = (PlayerPrefs.GetInt(VehicleConfig.Prefix+VehicleID+"Bought_Glass_8")==1)?true:false;
		Bought_Glass_9 = (PlayerPrefs.GetInt(VehicleConfig.Prefix+VehicleID+"Bought_Glass_9")==1)?true:false;
		Bought_Glass_10 = (PlayerPrefs.GetInt(VehicleConfig.Prefix+VehicleID+"Bought_Glass_10")==1)?true:false;
		Bought_Neon_1 = (PlayerPrefs.GetInt(VehicleConfig.Prefix+VehicleID+"Bought_Neon_1")==1)?true:false;
		Bought_Neon_2 = (PlayerPrefs.GetInt(VehicleConfig.Prefix+VehicleID+"Bought_Neon_2")==1)?true:false;
		Bought_Neon_3 = (PlayerPrefs.GetInt(VehicleConfig.Prefix+VehicleID+"Bought_Neon_3")==1)?true:false;
		Bought_Neon_4 = (PlayerPrefs.GetInt(VehicleConfig.Prefix+VehicleID+"Bought_Neon_4")==1)?true:false;
		Bought_Neon_5 = (PlayerPrefs.GetInt(VehicleConfig.Prefix+VehicleID+"Bought_Neon_5")==1)?true:false;
		Bought_Neon_6 = (PlayerPrefs.GetInt(VehicleConfig.Prefix+VehicleID+"Bought_Neon_6")==1)?true:false;
		Bought_Neon_7 = (PlayerPrefs.GetInt(VehicleConfig.Prefix+VehicleID+"Bought_Neon_7")==1)?true:false;
		Bought_Neon_8 = (PlayerPrefs.GetInt(VehicleConfig.Prefix+VehicleID+"Bought_Neon_8")==1)?true:false;
		Bought_Neon_9 = (PlayerPrefs.GetInt(VehicleConfig.Prefix+VehicleID+"Bought_Neon_9")==1)?true:false;
		Bought_Neon_10 = (PlayerPrefs.GetInt(VehicleConfig.Prefix+VehicleID+"Bought_Neon_10")==1)?true:false;
		// The snapshot is taken after every load, so the state BackToOriginal returns to is
		// whatever was last saved.
		OriginalSelectedPaint=SelectedPaint;
		OriginalSelectedDecals=SelectedDecals;
		OriginalSelectedWheels=SelectedWheels;
		OriginalSelectedWheelsColor=SelectedWheelsColor;
		OriginalSelectedGlass=SelectedGlass;
		OriginalSelectedNeon=SelectedNeon;
	}
	
	/// <summary>
	/// Marks one item as owned, then saves and reloads. Type is compared exactly and
	/// case-sensitively; an unknown type or an ID outside a group's range sets nothing, yet the
	/// save and reload still run.
	/// </summary>
	public void UnlockItem(string Type,int ID)
	{
		if (Type=="Paint")
		{
			if(ID==1)
				Bought_Paint_1=true;
			if(ID==2)
				Bought_Paint_2=true;
			if(ID==3)
				Bought_Paint_3=true;
			if(ID==4)
				Bought_Paint_4=true;
			if(ID==5)
				Bought_Paint_5=true;
			if(ID==6)
				Bought_Paint_6=true;
			if(ID==7)
				Bought_Paint_7=true;
			if(ID==8)
				Bought_Paint_8=true;
			if(ID==9)
				Bought_Paint_9=true;
			if(ID==10)
				Bought_Paint_10=true;
		}
		if (Type=="Glass")
		
		{
			if(ID==1)
				Bought_Glass_1=true;
			if(ID==2)
				Bought_Glass_2=true;
			if(ID==3)
				Bought_Glass_3=true;
			if(ID==4)
				Bought_Glass_4=true;
			if(ID==5)
				Bought_Glass_5=true;
			if(ID==6)
				Bought_Glass_6=true;
			if(ID==7)
				Bought_Glass_7=true;
			if(ID==8)
				Bought_Glass_8=true;
			if(ID==9)
				Bought_Glass_9=true;
			if(ID==10)
				Bought_Glass_10=true;
		}
		// This group is selected by "Decal" although its fields are named Decals.
		if (Type=="Decal")
		{
			if(ID==1)
				Bought_Decals_1=true;
			if(ID==2)
				Bought_Decals_2=true;
			if(ID==3)
				Bought_Decals_3=true;
			if(ID==4)
				Bought_Decals_4=true;
			if(ID==5)
				Bought_Decals_5=true;
			if(ID==6)
				Bought_Decals_6=true;
			if(ID==7)
				Bought_Decals_7=true;
			if(ID==8)
				Bought_Decals_8=true;
			if(ID==9)
				Bought_Decals_9=true;
			if(ID==10)
				Bought_Decals_10=true;
			if(ID==11)
				Bought_Decals_11=true;
			if(ID==12)
				Bought_Decals_12=true;
			if(ID==13)
				Bought_Decals_13=true;
		}
		// This group is selected by "Wheel" although its fields are named Wheels.
		if (Type=="Wheel")
		{
			if(ID==1)
				Bought_Wheels_1=true;
			if(ID==2)
				Bought_Wheels_2=true;
			if(ID==3)
				Bought_Wheels_3=true;
			if(ID==4)
				Bought_Wheels_4=true;
			if(ID==5)
				Bought_Wheels_5=true;
			if(ID==6)
				Bought_Wheels_6=true;
			if(ID==7)
				Bought_Wheels_7=true;
			if(ID==8)
				Bought_Wheels_8=true;
			if(ID==9)
				Bought_Wheels_9=true;
			if(ID==10)
				Bought_Wheels_10=true;
			if(ID==11)
				Bought_Wheels_11=true;
			if(ID==12)
				Bought_Wheels_12=true;
			if(ID==13)
				Bought_Wheels_13=true;
			if(ID==14)
				Bought_Wheels_14=true;

		}
		if (Type=="WheelsColor")
		{
			if(ID==1)
				Bought_WheelsColor_1=true;
			if(ID==2)
				Bought_WheelsColor_2=true;
			if(ID==3)
				Bought_WheelsColor_3=true;
			if(ID==4)
				Bought_WheelsColor_4=true;
			if(ID==5)
				Bought_WheelsColor_5=true;
			if(ID==6)
				Bought_WheelsColor_6=true;
			if(ID==7)
				Bought_WheelsColor_7=true;
			if(ID==8)
				Bought_WheelsColor_8=true;
			if(ID==9)
				Bought_WheelsColor_9=true;
			if(ID==10)
				Bought_WheelsColor_10=true;

		}
		if (Type=="Neon")
		{
			if(ID==1)
				Bought_Neon_1=true;
			if(ID==2)
				Bought_Neon_2=true;
			if(ID==3)
				Bought_Neon_3=true;
			if(ID==4)
				Bought_Neon_4=true;
			if(ID==5)
				Bought_Neon_5=true;
			if(ID==6)
				Bought_Neon_6=true;
			if(ID==7)
				Bought_Neon_7=true;
			if(ID==8)
				Bought_Neon_8=true;
			if(ID==9)
				Bought_Neon_9=true;
			if(ID==10)
				Bought_Neon_10=true;
		}
		// Saving writes the current Selected values along with the new flag. The reload then makes
		// those values the new snapshot, so after an unlock, BackToOriginal returns to the choices
		// in place at that moment.
		SaveVehicle();
		LoadVehicle();
	}
	
}
