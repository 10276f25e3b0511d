using UnityEngine;

public class Highscore : MonoBehaviour {
    public Save_score saves;
    private GameObject UI_target;
    public UISprite yourSprite;
    public int num1;
    public int num2;
    public int num3;
    public int num4;
    /// <summary>
    /// The value saved in the Inspector replaces this zero default.
    /// </summary>
    public int current_score = 0;

	// Use this for initialization
	void Start () {
        // Start runs once, before the first Update.
        get_scores();
	}

    // The four best scores that Save_score.SaveScores keeps, best first.
    void get_scores() {
        num1 = PlayerPrefs.GetInt("HighScore_1");
        num2 = PlayerPrefs.GetInt("HighScore_2");
        num3 = PlayerPrefs.GetInt("HighScore_3");
        num4 = PlayerPrefs.GetInt("HighScore_4");
    }

	// Update is called once per frame
	void Update () {
        
	}
}
