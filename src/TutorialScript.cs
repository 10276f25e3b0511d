using UnityEngine;

/// <summary>
/// The text tutorial: shows its steps one at a time on the UILabel beside it.
/// </summary>
public class TutorialScript : MonoBehaviour {

	public string[] Steps;
	int CurrentStep;

	void Start () {
		GetComponent<UILabel>().text = Steps[CurrentStep];
	}

	public void NextTutorial () {
		// The last step stays on screen.
		if (CurrentStep < Steps.Length - 1)
			CurrentStep++;
		GetComponent<UILabel>().text = Steps[CurrentStep];
	}
}
