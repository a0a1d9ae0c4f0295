/*
 * Loads the scene named by the LoadingLevel preference and turns on the LoadingRo rotation first.
 */
using UnityEngine;

public class Loading : MonoBehaviour {
	private string currentLevel;
	
	void Start () {
		currentLevel = PlayerPrefs.GetString ("LoadingLevel");
		LoadingRo.canRotate = true;
		Application.LoadLevel (currentLevel);
	}
}
