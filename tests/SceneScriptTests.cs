/*
 * Loads a level or menu scene, runs frames and checks what the small scripts did. The checks cover
 * a moving object, a random texture, where a package goes, music volumes as the scene name and
 * mute setting change, which menu object copies stay active, and the order of saved scores.
 */
using UnityEngine;
using Xunit;

// The small scripts: motion, texture, package, music, settings and scores.
public class SceneScriptTests : SceneTest {

	[Fact]
	public void CoSineMotionMovesRoundItsStart () {
		Scenes.Level();
		Scenes.Frames(1);
		// After one frame the phase is 1/π; the expected position is cos on x and z and 5 plus sin
		// on y.
		float phase = 1 / Mathf.PI;
		Vector3 at = GameObject.Find("Drone").transform.position;
		Assert.Equal(Mathf.Cos(phase), at.x, 4);
		Assert.Equal(5 + Mathf.Sin(phase), at.y, 4);
		Assert.Equal(Mathf.Cos(phase), at.z, 4);
	}

	[Fact]
	public void RandomCarTextureGetsOneOfItsFive () {
		Scenes.Level();
		Scenes.Frames(1);
		string name = GameObject.Find("TrafficCar").GetComponent<MeshRenderer>().material.mainTexture.name;
		Assert.Contains(name, new[] { "Tex1", "Tex2", "Tex3", "Tex4", "Tex5" });
	}

	[Fact]
	public void PackageGoesAboveTheLevelsFirstSpotAndHidesIt () {
		// At level 3 the package sits at (30, 0.2, 5), and that level's first spot is removed
		// while level 2's stays.
		PlayerPrefs.SetInt("current_lvl", 3);
		Scenes.Level();
		Scenes.Frames(1);
		Assert.Equal("(30.00, 0.20, 5.00)", GameObject.Find("Package").transform.position.ToString());
		Assert.Null(GameObject.Find("ParkingSpots/parking_spot_3_1"));
		Assert.NotNull(GameObject.Find("ParkingSpots/parking_spot_2_1"));
	}

	[Fact]
	public void MusicFollowsTheSceneAndTheMuteSetting () {
		MenuSongScript song = Scenes.Menu()[1].GetComponent<MenuSongScript>();
		// Seven frames per step let the volumes settle: 0.5 for menu music in the menu and 0.2 for
		// game music in a level; with mute set, LoadingScene keeps game music at 0.2 and
		// CustomizeMenu silences both.
		Scenes.Frames(7);
		Assert.Equal(new[] { 0.5f, 0 }, new[] { song.MenuSongSoundSource.volume, song.GameSongSoundSource.volume });
		Application.loadedLevelName = "GameLevel3";
		Scenes.Frames(7);
		Assert.Equal(new[] { 0, 0.2f }, new[] { song.MenuSongSoundSource.volume, song.GameSongSoundSource.volume });
		Application.loadedLevelName = "LoadingScene";
		PlayerPrefs.SetInt("MuteMusic", 1);
		Scenes.Frames(7);
		Assert.Equal(0.2f, song.GameSongSoundSource.volume);
		Application.loadedLevelName = "CustomizeMenu";
		Scenes.Frames(7);
		Assert.Equal(new[] { 0f, 0 }, new[] { song.MenuSongSoundSource.volume, song.GameSongSoundSource.volume });
	}

	[Fact]
	public void OneMenuSettingsAndMusicObjectSurviveSceneLoads () {
		GameObject[] first = Scenes.Menu();
		Scenes.Frames(1);
		// After a reload, the second menu's copies end up inactive and the first ones stay active.
		Scenes.Load(0, "MainMenu");
		GameObject[] copies = Scenes.Menu();
		Scenes.Frames(1);
		Assert.True(first[0].activeInHierarchy && first[1].activeInHierarchy);
		Assert.False(copies[0].activeInHierarchy || copies[1].activeInHierarchy);
	}

	[Fact]
	public void HighscoreGetsTheFourBestScoresBestFirst () {
		Save_score saves = Scenes.Make("SaveManager").AddComponent<Save_score>();
		// Five scores go in and the four best come back best first, so 100 is dropped.
		foreach (int score in new[] { 300, 900, 100, 500, 700 })
		{
			saves.current_score = score;
			saves.SaveScores();
		}
		Highscore scores = Scenes.Make("Scores").AddComponent<Highscore>();
		Scenes.Frames(1);
		Assert.Equal(new[] { 900, 700, 500, 300 }, new[] { scores.num1, scores.num2, scores.num3, scores.num4 });
	}
}
