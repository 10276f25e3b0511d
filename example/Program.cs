// The start: plays the host's part, Unity's, on the stand-ins, and prints what the scripts did.
using System;
using UnityEngine;

// 1. The menu, then the menu again: its copies go, the first ones stay.
GameObject[] first = Scenes.Menu();
// Ten frames of 0.02 s each; the first runs Awake, OnEnable and Start on the new menu objects, the
// rest only Update.
Scenes.Frames(10);
// Menu returns the settings object first and the music object second, so index 1 is MenuSong.
MenuSongScript song = first[1].GetComponent<MenuSongScript>();
Console.WriteLine("Menu: " + song.MenuSongSoundSource.clip.name + " playing " + song.MenuSongSoundSource.isPlaying + " at " + song.MenuSongSoundSource.volume);
// Scene 0 is flagged for loading, and the frame inside Load removes every root not marked by
// DontDestroyOnLoad, so whatever survives was kept by the scripts.
Scenes.Load(0, "MainMenu");
GameObject[] copies = Scenes.Menu();
// One frame lets the second set of menu scripts run Awake and Start, and any Destroy they call
// takes effect at that frame's end.
Scenes.Frames(1);
// GameObject.Find walks roots in the order they were made, so the first objects, if still there,
// are found before any copy; the activeInHierarchy checks are what show the copies left.
Console.WriteLine("Menu again: MENU_SETTINGS copy destroyed " + !copies[0].activeInHierarchy + ", MenuSong copy destroyed " + !copies[1].activeInHierarchy
	+ ", the first ones found " + (GameObject.Find("MENU_SETTINGS") == first[0] && GameObject.Find("MenuSong") == first[1]));

// 2. The garage.
Scenes.Load(1, "CustomizeMenu");
Scenes.Garage();
Scenes.Frames(1);
VehicleCustomization car = GameObject.Find("Car_01").GetComponent<VehicleCustomization>();
CarUserControl bike = GameObject.Find("Bike_2").GetComponent<CarUserControl>();
ShowGarage("Garage");
car.SelectedPaint = 3;
car.SelectedWheels = 5;
car.SelectedNeon = 4;
car.UnlockItem("Paint", 3);
car.UnlockItem("Wheel", 5);
car.UnlockItem("Neon", 4);
car.SetVehicleCustomization();
bike.SelectedPaint = 4;
bike.UnlockItem("Paint", 4);
bike.SetCarCustomization();
ShowGarage("Bought and applied");
car.SelectedPaint = 7;
car.SetVehicleCustomization();
bike.SelectedPaint = 9;
bike.SetCarCustomization();
ShowGarage("Trying another paint");
car.BackToOriginal();
bike.BackToOriginal();
bike.LightSwitch();
ShowGarage("Back to the original");
Console.WriteLine("Bike lights on " + bike.LightsOn + ", light shown " + bike.TempLight.activeSelf);
PlayerPrefs.SetInt("HighQualityCars", 1);
car.SetVehicleCustomization();
RenderCubemapReflection reflection = car.Body.GetComponent<RenderCubemapReflection>();
// The first value is what SetVehicleCustomization left; RenderCubemapReflection.Update sets
// CubeMapCreated whenever it is false, so after the frame it reads true on an enabled component of
// an active object.
Console.Write("High quality: body reflection made " + reflection.CubeMapCreated);
Scenes.Frames(1);
Console.WriteLine(", after a frame " + reflection.CubeMapCreated + "; wheel reflection on "
	+ GameObject.Find("Car_01/Wheel_1/Wheel_5").GetComponent<RenderCubemapReflection>().enabled);

// 3. A game level, finished.
Scenes.Load(4, "GameLevel");
level_complete result = Scenes.Level();
// Taken before any frame of this level runs, so this is the (0, 5, 0) that Level set.
Vector3 droneStart = GameObject.Find("Drone").transform.position;
Scenes.Frames(7);
Console.WriteLine("Game level: " + song.GameSongSoundSource.clip.name + " at " + song.GameSongSoundSource.volume + ", "
	+ song.MenuSong.name + " at " + song.MenuSongSoundSource.volume);
Console.WriteLine("Package at " + GameObject.Find("Package").transform.position + ", spot shown " + (GameObject.Find("ParkingSpots/parking_spot_1_1") != null));
Console.WriteLine("Drone moved from " + droneStart + " to " + GameObject.Find("Drone").transform.position);
Console.WriteLine("Traffic car texture " + GameObject.Find("TrafficCar").GetComponent<MeshRenderer>().material.mainTexture.name);
Save_score saves = result.saves;
saves.current_score = 500;
saves.StarsCollected = 3;
saves.level_comp = true;
result.ShowGameOverScreen();
Tally(3);
Console.WriteLine("Coins " + PlayerPrefs.GetInt("Coins"));
Highscore scores = Scenes.Make("Scores").AddComponent<Highscore>();
Scenes.Frames(1);
Console.WriteLine("Best scores " + scores.num1 + ", " + scores.num2 + ", " + scores.num3 + ", " + scores.num4);
Scenes.Click("next_btn");
Console.WriteLine("next_btn: level " + saves.current_lvl + ", scene " + Application.loadedLevel);

// 4. The next level, failed: skip with none owned, then a flashback.
Scenes.Load(4, "GameLevel");
result = Scenes.Level();
// This frame runs the new Save_score's Awake, which reads current_lvl and the purchase counts back
// from PlayerPrefs, so it cannot overwrite the fields set below.
Scenes.Frames(1);
saves = result.saves;
saves.current_score = 500;
saves.StarsCollected = 3;
saves.level_failed = true;
result.ShowGameOverScreen();
Tally(4);
Scenes.Click("Skip_btn");
// Dialog reads Label1 and Label2 under AYS, which Level left inactive; GameObject.Find sees only
// active objects, so the click must have shown the panel or Label throws.
Dialog();
Scenes.Click("AYS_Yes");
Console.WriteLine("Yes: purchases asked " + string.Join(", ", Unibiller.RequestedPurchases) + ", skips owned " + saves.Bought_SkipLevel);
Scenes.Click("AYS_No");
saves.Bought_FlashBack = 1;
Scenes.Click("FlashBack_btn");
Dialog();
Scenes.Click("AYS_Yes");
// The bar was built at 0.3, which is 30 of 100; ParkingSpot.ChangeHealthBarWidth redraws it as
// HealthAmmount over HealthOriginal whenever it is called.
Console.WriteLine("Yes: flashbacks owned " + saves.Bought_FlashBack + ", used " + saves.TotalUsedFlashback + ", health bar "
	+ GameObject.Find("HealthBar").GetComponent<UISprite>().fillAmount);
Scenes.Click("SelectFlashBack");
HUD_CameraScript hud = GameObject.Find("UI Root").GetComponent<HUD_CameraScript>();
Console.WriteLine("SelectFlashBack: camera back " + hud.GotoBack + ", front " + hud.GotoFront + ", flashback drive "
	+ GameObject.Find("Car").GetComponent<MainCarScript>().FlashBackDrive);

// Prints what both vehicles show now. The wheel list names each variant under Wheel_1 that
// GameObject.Find returns, which means only active ones. materials gives a copy of the array,
// indexed by BodyShaderNum and by GlassShaderNum, which Scenes.Garage sets to 2.
void ShowGarage (string title) {
	Material[] mats = car.Body.GetComponent<MeshRenderer>().materials;
	string wheels = "";
	for (int v = 1; v <= 14; v++)
		if (GameObject.Find("Car_01/Wheel_1/Wheel_" + v) != null)
			wheels += " Wheel_" + v;
	MeshRenderer neon = GameObject.Find("Car_01/NeonLight_1").GetComponent<MeshRenderer>();
	Console.WriteLine(title + ": car plate " + car.transform.Find("LicensePlateFront/TXT").GetComponent<TextMesh>().text
		+ ", body " + mats[car.BodyShaderNum].name + ", glass " + mats[car.GlassShaderNum].name
		+ ", decal " + mats[car.BodyShaderNum].GetTexture("_DecalMap").name
		+ ", neon " + (neon.enabled ? neon.material.name : "off") + ", visible wheel" + wheels);
	Console.WriteLine(title + ": bike paint " + bike.SelectedPaint + ", body " + bike.transform.Find("Body").renderer.material.GetColor("_Color")
		+ ", rider " + bike.transform.Find("Player/Skin_Mesh").renderer.materials[1].mainTexture.name
		+ ", helmet " + bike.transform.Find("Player/Skin_Mesh").renderer.materials[0].mainTexture.name);
}

void Tally (int steps) {
	for (int i = 0; i < steps; i++)
	{
		Host.Frame(0.6f);
		Console.WriteLine("Tally: score " + Label("SC_GameScore") + ", stars " + Label("SC_Star") + ", crash " + Label("SC_Crash") + ", total " + Label("SC_Total"));
	}
}

// Returns the text of the first active object of that name in root order; with none active, Find
// gives null and this throws.
string Label (string name) {
	return GameObject.Find(name).GetComponent<UILabel>().text;
}

void Dialog () {
	Console.WriteLine("Dialog: " + Label("Label1") + " " + Label("Label2"));
}
