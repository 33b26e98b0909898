using UnityEngine;
using UnityEngine.UI;
public class StageDispaly : MonoBehaviour {

	public Text myText;

	// Use this for initialization
	void Start () {
		// Reads the static stage number chosen in the menu, which stays at 1 if no stage was
		// chosen.
		myText.text = "Stage "+MenuManager.currentLevel;
	}
}
