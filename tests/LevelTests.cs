/*
 * Drives the end of a level. Level sets the level number, can load the menu first so its
 * MenuSettings object carries over, then loads the level and runs a frame. Finish writes the
 * score, stars and outcome into Save_score, shows the result screen and runs 0.6 s frames until
 * the tally is done. The tests then click buttons by name and check labels, PlayerPrefs, the
 * loaded scene and the purchases asked for.
 */
using UnityEngine;
using Xunit;

// The end of a level: result screens, the tally, the buttons, skip, flashback and the offer.
public class LevelTests : SceneTest {

	/// <summary>
	/// Both are set by Level, so every test calls it first.
	/// </summary>
	level_complete result;
	Save_score saves;

	// A menu's settings carried into a game level, as the game does, or a level played alone.
	void Level (int level = 1, bool menu = true) {
		PlayerPrefs.SetInt("current_lvl", level);
		if (menu)
			Scenes.Menu();
		result = Scenes.Level();
		saves = result.saves;
		Scenes.Frames(1);
	}

	void Finish (int score, int stars, bool failed) {
		saves.current_score = score;
		saves.StarsCollected = stars;
		saves.level_comp = !failed;
		saves.level_failed = failed;
		result.ShowGameOverScreen();
		// A failed run needs one more frame than a finished one.
		Scenes.Frames(failed ? 4 : 3, 0.6f);
	}

	static string Label (string name) {
		return GameObject.Find(name).GetComponent<UILabel>().text;
	}

	[Fact]
	public void FinishedLevelTalliesSavesPaysAndGoesNext () {
		Level();
		Assert.Null(GameObject.Find("NGUI_LevelFinishedScreen"));
		Assert.Null(GameObject.Find("NGUI_FlashBack"));
		Finish(500, 3, false);
		// Three stars add 30%: 500 × 1.3 = 650, which is paid as coins and kept as the level's
		// high score.
		Assert.Equal(new[] { "500", "3/3 +30%", "650" }, new[] { Label("SC_GameScore"), Label("SC_Star"), Label("SC_Total") });
		Assert.Equal(650, PlayerPrefs.GetInt("Coins"));
		Assert.Equal(650, PlayerPrefs.GetInt("HighScore_1"));
		Assert.Equal(1, PlayerPrefs.GetInt("Level_1_Passed"));
		Assert.Equal(1, PlayerPrefs.GetInt("TotalFinishedLevels"));
		Scenes.Click("next_btn");
		// Next moves to level 2 and loads scene 4; the result UI goes with the old scene while the
		// menu settings object survives.
		Assert.Equal(2, PlayerPrefs.GetInt("current_lvl"));
		Assert.Equal(4, Application.loadedLevel);
		Assert.Null(GameObject.Find("UI Root"));
		Assert.NotNull(GameObject.Find("MENU_SETTINGS"));
	}

	[Fact]
	public void FailedLevelKeepsTenPercentOfTheStarBonusRoundedUp () {
		Level();
		// Two stars give 333 × 1.2 = 399.6, and keeping 10% gives 39.96, rounded up to 40.
		Finish(333, 2, true);
		Assert.Equal("-90%", Label("SC_Crash"));
		Assert.Equal("40", Label("SC_Total"));
		Assert.Equal(40, PlayerPrefs.GetInt("Coins"));
		Assert.Equal(0, PlayerPrefs.GetInt("Level_1_Passed"));
	}

	[Fact]
	public void NextIsIgnoredOnTheFinalLevel () {
		Level(7);
		// With the current level marked final, Next changes neither the level nor the loaded
		// scene.
		result.FinalLevel = 7;
		Finish(100, 0, false);
		Scenes.Click("next_btn");
		Assert.Equal(7, saves.current_lvl);
		Assert.Equal(0, Application.loadedLevel);
	}

	[Fact]
	public void MoreGamesOpensOnlyAfterThreeSeconds () {
		Level();
		Finish(100, 0, false);
		// Finish's three 0.6 s frames make 1.8 s, so this click is ignored; one more 1.5 s frame
		// takes the time past three seconds.
		Scenes.Click("more_btn");
		Assert.Null(Application.openedURL);
		Scenes.Frames(1, 1.5f);
		Scenes.Click("more_btn");
		Assert.Equal("https://example.com/more-games", Application.openedURL);
	}

	[Theory]
	[InlineData(false, "NGUI_GameCompleteScreen")]
	[InlineData(true, "NGUI_LevelFinishedScreen")]
	[InlineData(null, "NGUI_GameCompleteScreen")]
	public void LevelTwentyFiveCompletesTheGameUnlessLevelsAreRandom (bool? random, string screen) {
		// With random levels on, level 25 shows the ordinary finished screen; with them off, or
		// with no menu loaded, it shows the game-complete screen.
		Level(25, random != null);
		if (random != null)
			GameObject.Find("MENU_SETTINGS").GetComponent<MenuSettings>().RandomLevels = random.Value;
		Finish(100, 0, false);
		Assert.NotNull(GameObject.Find(screen));
		Assert.True(result.CanClick);
	}

	[Theory]
	[InlineData(true, false, 1)]
	[InlineData(false, false, 2)]
	[InlineData(null, false, 2)]
	[InlineData(null, true, 2)]
	public void FirstLevelGoesToTheGarageOrTheLevelSelect (bool? garage, bool failed, int scene) {
		// A menu with a garage sends a first-time player who finished to scene 1; a menu without
		// one, or no menu, leads to scene 2, and the flag and clicks are cleared either way.
		Level(1, garage != null);
		if (garage != null)
			GameObject.Find("MENU_SETTINGS").GetComponent<MenuSettings>().HasGarage = garage.Value;
		saves.FirstTimePlaying = true;
		Finish(100, 0, failed);
		Assert.Equal(scene, Application.loadedLevel);
		Assert.False(saves.FirstTimePlaying || result.CanClick);
	}

	[Fact]
	public void SkipAsksForAPurchaseWithNoneOwnedAndSpendsOneOwned () {
		Level();
		Finish(100, 0, true);
		// With none owned the dialog refuses and Yes only asks for pack_8; with one owned, Yes
		// spends it, marks the level passed and loads the next.
		Scenes.Click("Skip_btn");
		Assert.Equal("You cannot skip the level", Label("Label1"));
		Scenes.Click("AYS_Yes");
		Assert.Equal(new[] { "pack_8" }, Unibiller.RequestedPurchases);
		Assert.Equal(0, saves.Bought_SkipLevel);
		Assert.Equal(0, Application.loadedLevel);
		Scenes.Click("AYS_No");
		Assert.Null(GameObject.Find("AYS"));
		saves.Bought_SkipLevel = 1;
		Scenes.Click("Skip_btn");
		Assert.Equal("You can skip 1 more time.", Label("Label2"));
		Scenes.Click("AYS_Yes");
		Assert.Equal(0, PlayerPrefs.GetInt("Bought_SkipLevel", -1));
		Assert.Equal(1, PlayerPrefs.GetInt("Level_1_Passed"));
		Assert.Equal(2, PlayerPrefs.GetInt("current_lvl"));
		Assert.Equal(4, Application.loadedLevel);
	}

	[Fact]
	public void FlashBackAsksForAPurchaseWithNoneOwnedAndResumesWithOneOwned () {
		Level();
		Finish(100, 0, true);
		// With none owned Yes asks for pack_7; with two owned Yes spends one, counts the use,
		// refills health and arms the flashback.
		Scenes.Click("FlashBack_btn");
		Scenes.Click("AYS_Yes");
		Assert.Equal(new[] { "pack_7" }, Unibiller.RequestedPurchases);
		Scenes.Click("AYS_No");
		saves.Bought_FlashBack = 2;
		Scenes.Click("FlashBack_btn");
		Assert.Equal("You have 2 flashbacks left.", Label("Label2"));
		Scenes.Click("AYS_Yes");
		Assert.Equal(new[] { 1, 1 }, new[] { PlayerPrefs.GetInt("Bought_FlashBack"), PlayerPrefs.GetInt("TotalUsedFlashback") });
		Assert.Equal(1f, GameObject.Find("HealthBar").GetComponent<UISprite>().fillAmount);
		Assert.True(GameObject.Find("Car").GetComponent<MainCarScript>().ActivateFlashBack);
		// With the tutorial on, choosing the flashback turns the camera back and shows the parking
		// hint.
		saves.Tutorial = true;
		Scenes.Click("SelectFlashBack");
		HUD_CameraScript hud = GameObject.Find("UI Root").GetComponent<HUD_CameraScript>();
		Assert.True(hud.GotoBack && !hud.GotoFront);
		Assert.True(GameObject.Find("Car").GetComponent<MainCarScript>().FlashBackDrive);
		Assert.Equal("Park between the lines", Label("NGUI_Tutorial"));
		Assert.Null(GameObject.Find("NGUI_FlashBack"));
	}

	[Fact]
	public void LimitedOfferAsksForPackTenOrQuits () {
		Level();
		Finish(100, 0, false);
		// Clicking the offer asks for pack_10 and closes it; it is reopened here so the quit
		// button can be checked too.
		Scenes.Click("LimitedBG");
		Assert.Equal(new[] { "pack_10" }, Unibiller.RequestedPurchases);
		Assert.Null(GameObject.Find("NGUI_LimitedOffer"));
		GameObject.Find("UI Root").transform.Find("NGUI_LimitedOffer").gameObject.SetActive(true);
		Scenes.Click("LimitedQuit");
		Assert.Null(GameObject.Find("NGUI_LimitedOffer"));
	}
}
