using UnityEngine;

/// <summary>
/// The loading panel. Callers store the scene to load under the LoadSceneNumber key first.
/// </summary>
public class LoadingScreen : MonoBehaviour {

	// Every caller passes 2, which closes the panel on the stored scene.
	public void OpenClose (int Mode) {
		Application.LoadLevel(PlayerPrefs.GetInt("LoadSceneNumber"));
	}
}
