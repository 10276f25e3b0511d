/*
 * Checks the garage scene's bike and car scripts by what they draw and what they write to
 * PlayerPrefs. Each test loads the garage and runs one frame so the scripts' start-up code applies
 * and saves the defaults. It then sets public choice fields and calls the apply, save, load,
 * unlock or restore methods. The car's keys begin with "Car1" and the bike's with "Car_2".
 */
using UnityEngine;
using Xunit;

// The bike (CarUserControl) and car (VehicleCustomization) garage.
public class GarageTests : SceneTest {

	/// <summary>
	/// Looked up by name on every call, so a renamed vehicle is no longer found here; the truck
	/// test keeps its own reference for that reason.
	/// </summary>
	static VehicleCustomization Car () {
		return GameObject.Find("Car_01").GetComponent<VehicleCustomization>();
	}

	static CarUserControl Bike () {
		return GameObject.Find("Bike_2").GetComponent<CarUserControl>();
	}

	/// <summary>
	/// Index 0 is chrome, 1 the paint material that carries the decal and reflection textures, and
	/// 2 the glass.
	/// </summary>
	static Material[] BodyMaterials () {
		return Car().Body.GetComponent<MeshRenderer>().materials;
	}

	/// <summary>
	/// Tries variants 1 to 14 under holder Wheel_&lt;holder&gt; and lists each one found, followed
	/// by a space, so a holder showing only variant 5 gives "5 ".
	/// </summary>
	static string VisibleWheels (int holder) {
		string shown = "";
		for (int v = 1; v <= 14; v++)
			if (GameObject.Find("Car_01/Wheel_" + holder + "/Wheel_" + v) != null)
				shown += v + " ";
		return shown;
	}

	[Fact]
	public void NewBikeSavesItsDefaultsAndWearsPaintOne () {
		Scenes.Garage();
		Scenes.Frames(1);
		Assert.True(Bike().Bought_Paint_1);
		Assert.Equal(1, PlayerPrefs.GetInt("Car_2SelectedPaint"));
		Assert.Equal(0, PlayerPrefs.GetInt("Car_2_FirstSave"));
		Material[] skin = Bike().transform.Find("Player/Skin_Mesh").renderer.materials;
		Assert.Equal("Rider_01", skin[1].mainTexture.name);
		Assert.Equal("Helmet_01", skin[0].mainTexture.name);
	}

	[Fact]
	public void BikePaintIsAppliedAndSaved () {
		Scenes.Garage();
		Scenes.Frames(1);
		Bike().UnlockItem("Paint", 4);
		Bike().SelectedPaint = 4;
		Bike().SetCarCustomization();
		Assert.Equal(new Color(1.0f, 0.6f, 0.2f), Bike().transform.Find("Body").renderer.material.GetColor("_Color"));
		Assert.Equal("Rider_04", Bike().transform.Find("Player/Skin_Mesh").renderer.materials[1].mainTexture.name);
		Assert.Equal(4, PlayerPrefs.GetInt("Car_2SelectedPaint"));
		Assert.Equal(1, PlayerPrefs.GetInt("Car_2Bought_Paint_4"));
	}

	[Fact]
	public void NewCarGetsItsPlatesMaterialsDecalAndNoNeon () {
		Scenes.Garage();
		Scenes.Frames(1);
		Assert.Equal("PARK 01", Car().transform.Find("LicensePlateBack/TXT").GetComponent<TextMesh>().text);
		Material[] mats = BodyMaterials();
		Assert.Equal(new[] { "Chrome", "Body_1", "Glass_1" }, new[] { mats[0].name, mats[1].name, mats[2].name });
		Assert.Equal("APzero", mats[1].GetTexture("_DecalMap").name);
		Assert.False(GameObject.Find("Car_01/NeonLight_3").GetComponent<MeshRenderer>().enabled);
		Assert.Equal(1, PlayerPrefs.GetInt("Car1SelectedPaint"));
	}

	[Fact]
	public void CarShowsTheChosenDecalNeonAndOneWheelVariant () {
		Scenes.Garage();
		Scenes.Frames(1);
		// Choices do not match object numbers one to one: decal choice 6 shows Decal_05, neon
		// choice 4 lights NeonLight_2 with Neon_4, and wheel colour 2 gives the Wheel_2 material.
		Car().SelectedDecals = 6;
		Car().SelectedNeon = 4;
		Car().SelectedWheels = 5;
		Car().SelectedWheelsColor = 2;
		Car().SetVehicleCustomization();
		Assert.Equal("Decal_05", BodyMaterials()[1].GetTexture("_DecalMap").name);
		MeshRenderer neon = GameObject.Find("Car_01/NeonLight_2").GetComponent<MeshRenderer>();
		Assert.True(neon.enabled);
		Assert.Equal("Neon_4", neon.material.name);
		for (int holder = 1; holder <= 4; holder++)
			Assert.Equal("5 ", VisibleWheels(holder));
		Assert.Equal("Wheel_2", GameObject.Find("Car_01/Wheel_3/Wheel_5").GetComponent<MeshRenderer>().material.name);
	}

	[Fact]
	public void DecalSlotsComeFromTheNameSuffixes () {
		Scenes.Garage();
		Scenes.Frames(1);
		// Slot n holds the texture named with n in two digits, e.g. slot 5 is "Decal_05", the
		// texture shown above for decal choice 6.
		for (int slot = 0; slot < 13; slot++)
			Assert.Equal("Decal_" + slot.ToString("00"), Car().TempCarDecals[slot].name);
	}

	[Fact]
	public void QualitySettingDropsOrRemakesTheReflections () {
		Scenes.Garage();
		Scenes.Frames(1);
		RenderCubemapReflection wheel = GameObject.Find("Car_01/Wheel_1/Wheel_1").GetComponent<RenderCubemapReflection>();
		// With HighQualityCars unset, the wheel reflection is off and the paint has no cube
		// texture; once it is 1 and the customization is reapplied, the wheel builds its cubemap
		// at once but the body waits a frame.
		Assert.False(wheel.enabled);
		Assert.Null(BodyMaterials()[1].GetTexture("_Cube"));
		PlayerPrefs.SetInt("HighQualityCars", 1);
		RenderCubemapReflection body = Car().Body.GetComponent<RenderCubemapReflection>();
		Car().SetVehicleCustomization();
		Assert.False(body.CubeMapCreated);
		Assert.True(wheel.enabled && wheel.CubeMapCreated);
		Scenes.Frames(1);
		Assert.True(body.CubeMapCreated);
	}

	[Fact]
	public void BackToOriginalGoesBackToTheSavedChoice () {
		Scenes.Garage();
		Scenes.Frames(1);
		Car().SelectedPaint = 3;
		// Unlocking while paint 3 is selected makes 3 the saved choice, so restoring after
		// applying the unbought paint 7 shows Body_3.
		Car().UnlockItem("Paint", 3);
		Car().SelectedPaint = 7;
		Car().SetVehicleCustomization();
		Car().BackToOriginal();
		Assert.Equal("Body_3", BodyMaterials()[1].name);
		// Paint 9 is never unlocked, so the bike's saved paint stays 1 and restoring puts back the
		// first helmet texture.
		Bike().SelectedPaint = 9;
		Bike().SetCarCustomization();
		Bike().BackToOriginal();
		Assert.Equal(1, PlayerPrefs.GetInt("Car_2SelectedPaint"));
		Assert.Equal("Helmet_01", Bike().transform.Find("Player/Skin_Mesh").renderer.materials[0].mainTexture.name);
	}

	[Fact]
	public void LightSwitchFlipsTheLight () {
		Scenes.Garage();
		Scenes.Frames(1);
		Bike().LightSwitch();
		Assert.False(Bike().LightsOn || Bike().TempLight.activeSelf);
		Bike().LightSwitch();
		Assert.True(Bike().LightsOn && Bike().TempLight.activeSelf);
	}

	[Fact]
	public void UnlockItemTakesDecalAndWheelNotTheFieldPrefixes () {
		Scenes.Garage();
		Scenes.Frames(1);
		// The type names "Decals" and "Wheels" unlock nothing; only "Decal" and "Wheel" set the
		// Bought_Decals_ and Bought_Wheels_ fields.
		Car().UnlockItem("Decals", 5);
		Bike().UnlockItem("Wheels", 14);
		Assert.False(Car().Bought_Decals_5 || Bike().Bought_Wheels_14);
		Car().UnlockItem("Decal", 5);
		Bike().UnlockItem("Wheel", 14);
		Assert.True(Car().Bought_Decals_5 && Bike().Bought_Wheels_14);
		Assert.Equal(1, PlayerPrefs.GetInt("Car1Bought_Decals_5"));
		Assert.Equal(1, PlayerPrefs.GetInt("Car_2Bought_Wheels_14"));
	}

	[Fact]
	public void SavedChoicesLoadBackUnderTheirKeys () {
		Scenes.Garage();
		Scenes.Frames(1);
		Car().SelectedGlass = 4;
		Car().Bought_Neon_6 = true;
		Car().SaveVehicle();
		Bike().SelectedNeon = 3;
		Bike().SaveCar();
		Car().SelectedGlass = 1;
		Car().Bought_Neon_6 = false;
		Bike().SelectedNeon = 1;
		Car().LoadVehicle();
		Bike().LoadCar();
		Assert.Equal(4, Car().SelectedGlass);
		Assert.True(Car().Bought_Neon_6);
		Assert.Equal(3, Bike().SelectedNeon);
		Assert.Equal(4, PlayerPrefs.GetInt("Car1SelectedGlass"));
		Assert.Equal(3, PlayerPrefs.GetInt("Car_2SelectedNeon"));
	}

	[Theory]
	[InlineData("Car_12", "Car_12SelectedPaint")]
	[InlineData("Bike_3x", "Car_3SelectedPaint")]
	[InlineData("Truck_A", "Car_0SelectedPaint")]
	public void BikeIdComesFromItsName (string name, string key) {
		Scenes.Garage();
		// Renamed before the first frame so start-up reads the new name: "Car_12" gives id 12,
		// "Bike_3x" gives 3 and "Truck_A" gives 0, each saved under "Car_" plus the id.
		Bike().name = name;
		Scenes.Frames(1);
		Assert.Equal(1, PlayerPrefs.GetInt(key));
	}

	[Fact]
	public void TruckCarsSkipTheCustomization () {
		Scenes.Garage();
		VehicleCustomization truck = Car();
		truck.name = "Truck_01";
		Scenes.Frames(1);
		Assert.Null(truck.TempCarDecals);
		// Since the truck skips customization, no decals are gathered and nothing is saved under
		// this key, so the lookup falls back to -1.
		Assert.Equal(-1, PlayerPrefs.GetInt("Car0SelectedPaint", -1));
	}
}
