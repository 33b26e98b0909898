/*
 * Starts an asynchronous load of the scene named in sceneToLoad after loadingDelay seconds.
 */
using UnityEngine;

public class LoadScene : MonoBehaviour {

	public string sceneToLoad = "Enter Scene Name Here";
	public float loadingDelay = 2f;

	void Start () {
		Invoke("loadScene", loadingDelay);
	}

	void loadScene() {
		Application.LoadLevelAsync(sceneToLoad);
	}

}
