/*
 * Builds, on the engine stubs, the objects each scene's scripts expect and fills the fields those
 * scripts read. It also drives Host.Frame for frame steps, scene loads and mouse clicks. Program
 * calls Load before each builder, so the old scene's unkept roots are gone before new ones are
 * made. The next frame after a builder runs the new scripts' Awake and Start. Panel buttons share
 * the Buttons counter, which gives each one its own screen spot for Click and Physics.Raycast.
 */
using UnityEngine;

/// <summary>
/// The host's part: builds the scenes that the scripts expect, with their Inspector values, and
/// runs frames and clicks.
/// </summary>
public static class Scenes {

	public const float Frame = 0.02f;
	/// <summary>
	/// Counts every button Panel makes in the whole run and is never reset, so buttons sit at x =
	/// 10, 20, 30 and onward, even across scenes.
	/// </summary>
	static int Buttons;

	/// <summary>
	/// The new object starts as a root; setting a parent moves it under that parent while keeping
	/// its world position of zero.
	/// </summary>
	public static GameObject Make (string name, Transform parent = null) {
		GameObject go = new GameObject(name);
		go.transform.parent = parent;
		return go;
	}

	// Loads a scene as the loading screen does: what is not kept goes at the end of the frame.
	public static void Load (int number, string levelName) {
		// The frame run here removes the roots not kept, after the scripts' Update; the name is
		// set only afterwards, so scripts running in that frame still see the previous one.
		Application.LoadLevel(number);
		Host.Frame(Frame);
		Application.loadedLevelName = levelName;
	}

	public static void Frames (int count, float deltaTime = Frame) {
		for (int i = 0; i < count; i++)
			Host.Frame(deltaTime);
	}

	// Presses the left button over a button's box for one frame.
	public static void Click (string button) {
		// In the stub, Camera.ScreenPointToRay keeps this point as the ray origin, and
		// Physics.Raycast hits the first active object whose box holds its x and y, so an inactive
		// button is missed.
		Input.mousePosition = GameObject.Find(button).transform.position;
		Input.SetMouseButtonDown(true);
		Host.Frame(Frame);
	}

	// Gives the settings and the music objects it made.
	public static GameObject[] Menu () {
		Application.loadedLevelName = "MainMenu";
		MainCamera();
		GameObject settings = Make("MENU_SETTINGS");
		settings.AddComponent<MenuSettings>().HasGarage = true;
		MenuSongScript song = Make("MenuSong").AddComponent<MenuSongScript>();
		song.MenuSong = new AudioClip { name = "MenuSong" };
		song.GameSong = new AudioClip { name = "GameSong" };
		return new[] { settings, song.gameObject };
	}

	public static void Garage () {
		Application.loadedLevelName = "CustomizeMenu";
		MainCamera();
		Save_score saves = Saves();
		saves.LicensePlate = "PARK 01";

		GameObject car = Make("Car_01");
		VehicleCustomization custom = car.AddComponent<VehicleCustomization>();
		custom.saves = saves;
		// Index 2 of the three body materials below, where slot 0 is Chrome and slots 1 and 2
		// start empty.
		custom.GlassShaderNum = 2;
		custom.APzero = new Texture2D { name = "APzero" };
		custom.Body = Make("Body", car.transform);
		custom.Body.AddComponent<MeshRenderer>().materials = new Material[] { new Material { name = "Chrome" }, null, null };
		custom.Body.AddComponent<RenderCubemapReflection>();
		for (int w = 1; w <= 4; w++)
		{
			Transform holder = Make("Wheel_" + w, car.transform).transform;
			for (int v = 1; v <= 14; v++)
			{
				GameObject variant = Make("Wheel_" + v, holder);
				variant.AddComponent<MeshRenderer>();
				variant.AddComponent<RenderCubemapReflection>();
			}
			Make("NeonLight_" + w, car.transform).AddComponent<MeshRenderer>();
		}
		Make("TXT", Make("LicensePlateFront", car.transform).transform).AddComponent<TextMesh>();
		Make("TXT", Make("LicensePlateBack", car.transform).transform).AddComponent<TextMesh>();

		GameObject bike = Make("Bike_2");
		CarUserControl rider = bike.AddComponent<CarUserControl>();
		rider.saves = saves;
		rider.TempLight = Make("Light", bike.transform);
		Make("Body", bike.transform).AddComponent<MeshRenderer>().material = new Material();
		Make("Skin_Mesh", Make("Player", bike.transform).transform).AddComponent<MeshRenderer>().materials = new Material[] { new Material(), new Material() };
	}

	public static level_complete Level () {
		Application.loadedLevelName = "GameLevel";
		MainCamera();
		Save_score saves = Saves();
		saves.TotalStars = 3;

		GameObject spots = Make("ParkingSpots");
		for (int n = 1; n <= 25; n++)
			Make("parking_spot_" + n + "_1", spots.transform).transform.position = new Vector3(n * 10, 0, 5);
		PackageDeliveryMode delivery = Make("PackageDelivery").AddComponent<PackageDeliveryMode>();
		delivery.SaveManager = saves;
		// Host.Prefab takes Package out of the roots, so it is neither found nor updated until
		// Instantiate copies it.
		delivery.Package = Host.Prefab(new GameObject("Package"));
		GameObject drone = Make("Drone");
		drone.transform.position = new Vector3(0, 5, 0);
		drone.AddComponent<CoSineMotion>();
		GameObject traffic = Make("TrafficCar");
		traffic.AddComponent<MeshRenderer>().material = new Material();
		RandomCarTexture textures = traffic.AddComponent<RandomCarTexture>();
		// Fills the public fields Tex1 to Tex5 by name; a missing field makes GetField return null
		// and SetValue throw.
		for (int i = 1; i <= 5; i++)
			typeof(RandomCarTexture).GetField("Tex" + i).SetValue(textures, new Texture2D { name = "Tex" + i });

		GameObject ui = Make("UI Root");
		HUD_CameraScript hud = ui.AddComponent<HUD_CameraScript>();
		hud.BuySoundSource = hud.ClickSoundSource = hud.POPSoundSource = ui.AddComponent<AudioSource>();
		level_complete result = ui.AddComponent<level_complete>();
		result.saves = saves;
		result.HouseAd = Make("HouseAd", ui.transform);
		Make("UICamera", ui.transform).AddComponent<Camera>();
		Panel(ui, "HUD", "reset_btn");
		// Each of the three result screens gets the same six label names, so GameObject.Find
		// returns the first active one in the order built.
		foreach (GameObject screen in new[] {
			Panel(ui, "NGUI_LevelFinishedScreen", "next_btn", "replay_btn", "select_btn", "customize_btn", "quit_btn", "more_btn"),
			Panel(ui, "NGUI_LevelFailedScreen", "FlashBack_btn", "Skip_btn", "replay_btn", "select_btn", "quit_btn", "more_btn"),
			Panel(ui, "NGUI_GameCompleteScreen", "select_btn", "quit_btn", "more_btn") })
			foreach (string label in new[] { "SC_Damage", "SC_Flashback", "SC_GameScore", "SC_Star", "SC_Total", "SC_Crash" })
				Make(label, screen.transform).AddComponent<UILabel>();
		Panel(ui, "NGUI_FlashBack", "SelectFlashBack");
		Panel(ui, "NGUI_PauseScreen");
		Panel(ui, "NGUI_LimitedOffer", "LimitedBG", "LimitedQuit");
		result.AYS = Panel(ui, "AYS", "AYS_Yes", "AYS_No");
		Make("Label1", Make("aysbg", result.AYS.transform).transform).AddComponent<UILabel>();
		Make("Label2", result.AYS.transform.Find("aysbg")).AddComponent<UILabel>();
		// Deactivated only after Label1 and Label2 are added under it, so GameObject.Find misses
		// the dialog until something shows it again.
		result.AYS.SetActive(false);
		Make("NGUI_LoadingUP", ui.transform).AddComponent<LoadingScreen>();
		GameObject tutorial = Make("NGUI_Tutorial", ui.transform);
		tutorial.AddComponent<UILabel>();
		tutorial.AddComponent<TutorialScript>().Steps = new[] { "Drive to the spot", "Park between the lines", "Use the flashback to try again" };

		GameObject driven = Make("PlayerCar");
		driven.AddComponent<CarController>().GearMode = 1;
		ParkingSpot health = driven.AddComponent<ParkingSpot>();
		health.HealthAmmount = 30;
		health.HealthBar = Make("HealthBar", ui.transform).AddComponent<UISprite>();
		health.HealthBar.fillAmount = 0.3f;
		Make("Car").AddComponent<MainCarScript>().TempCar = driven;
		return result;
	}

	static void MainCamera () {
		// Camera.main returns the first active camera on an object tagged MainCamera, so each
		// scene builds its own.
		GameObject cam = Make("Main Camera");
		cam.tag = "MainCamera";
		cam.AddComponent<Camera>();
	}

	static Save_score Saves () {
		Save_score saves = Make("SaveManager").AddComponent<Save_score>();
		saves.MoreGamesURL = "https://example.com/more-games";
		return saves;
	}

	// A UI panel with buttons, each with its own box on the screen.
	static GameObject Panel (GameObject ui, string name, params string[] buttons) {
		GameObject panel = Make(name, ui.transform);
		foreach (string button in buttons)
		{
			GameObject b = Make(button, panel.transform);
			b.transform.position = new Vector3(++Buttons * 10, 0, 0);
			// An 8 by 8 box around a centre 10 from its neighbours leaves gaps, so a click at one
			// button's centre hits only that button.
			b.AddComponent<BoxCollider>().size = new Vector3(8, 8, 1);
		}
		return panel;
	}
}
