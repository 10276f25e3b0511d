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

    void get_scores() { }

	// Update is called once per frame
	void Update () {
        
	}
}
