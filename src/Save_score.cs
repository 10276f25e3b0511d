using UnityEngine;

/// <summary>
/// The save data that the scenes share. Each scene holds one; Awake reads back what is saved.
/// </summary>
public class Save_score : MonoBehaviour {

	public int current_lvl = 1;
	public int SelectedCar = 1;
	public string LicensePlate;
	public string MoreGamesURL;

	public bool level_comp;
	public bool level_failed;
	public bool FirstTimePlaying;
	public bool Tutorial;
	public bool Pause;
	public bool FlashBackUsed;

	public int current_score;
	public int TotalStars;
	public int StarsCollected;

	public int Bought_FlashBack;
	public int Bought_SkipLevel;
	public int TotalUsedFlashback;
	public int TotalUsedLevelSkip;
	public int TotalFinishedLevels;

	void Awake () {
		// Where nothing is saved the Inspector values stay.
		current_lvl = PlayerPrefs.GetInt("current_lvl", current_lvl);
		Bought_FlashBack = PlayerPrefs.GetInt("Bought_FlashBack", Bought_FlashBack);
		Bought_SkipLevel = PlayerPrefs.GetInt("Bought_SkipLevel", Bought_SkipLevel);
		TotalUsedFlashback = PlayerPrefs.GetInt("TotalUsedFlashback", TotalUsedFlashback);
		TotalUsedLevelSkip = PlayerPrefs.GetInt("TotalUsedLevelSkip", TotalUsedLevelSkip);
		TotalFinishedLevels = PlayerPrefs.GetInt("TotalFinishedLevels", TotalFinishedLevels);
	}

	public void save_on_android () {
		PlayerPrefs.SetInt("Bought_FlashBack", Bought_FlashBack);
		PlayerPrefs.SetInt("Bought_SkipLevel", Bought_SkipLevel);
		PlayerPrefs.SetInt("TotalUsedFlashback", TotalUsedFlashback);
		PlayerPrefs.SetInt("TotalUsedLevelSkip", TotalUsedLevelSkip);
		PlayerPrefs.SetInt("TotalFinishedLevels", TotalFinishedLevels);
	}

	public void AddMoney (int Amount) {
		PlayerPrefs.SetInt("Coins", PlayerPrefs.GetInt("Coins") + Amount);
	}

	/// <summary>
	/// Puts current_score into the four best scores, HighScore_1 the best. A completed level also
	/// becomes passed.
	/// </summary>
	public void SaveScores () {
		int Score = current_score;
		for (int i = 1; i <= 4; i++)
		{
			int Saved = PlayerPrefs.GetInt("HighScore_" + i);
			if (Score > Saved)
			{
				// The lower score moves down one place.
				PlayerPrefs.SetInt("HighScore_" + i, Score);
				Score = Saved;
			}
		}
		if (level_comp)
			PassLevel();
	}

	public void SkippingLevel () {
		PassLevel();
	}

	// A passed level lets the level after it be played.
	void PassLevel () {
		PlayerPrefs.SetInt("Level_" + current_lvl + "_Passed", 1);
	}

	public void more_games_fun () {
		Application.OpenURL(MoreGamesURL);
	}
}
