/*
 * Each frame, shows a message for the stored rewarded-video status. Enabling the object resets the
 * status to 0, so only results written after it opens are shown.
 */
using UnityEngine;
using UnityEngine.UI;

public class CashReceive : MonoBehaviour {
	public Text inappDiscriptionText;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		// Status values outside 0 to 4 match no branch and leave the previous text unchanged.
		if (  PlayerPrefs.GetInt("RewardedVideoStatus", 0) == 1) {
			inappDiscriptionText.text = "You have been rewarded with 500 coins.";
		} else if (PlayerPrefs.GetInt ("RewardedVideoStatus", 0) == 0) {
			inappDiscriptionText.text = " ";
		}
		else if (PlayerPrefs.GetInt ("RewardedVideoStatus", 0) == 2) {
			inappDiscriptionText.text = "Video Skipped! Watch Full Video.";
		}
		else if (PlayerPrefs.GetInt ("RewardedVideoStatus", 0) == 3) {
			inappDiscriptionText.text = "Unable To Play! Try Again.";
		}
		else if (PlayerPrefs.GetInt ("RewardedVideoStatus", 0) == 4) {
			inappDiscriptionText.text = "Failed To Load! Try Again.";
		}

	}
	void OnEnable() {
		
				PlayerPrefs.SetInt ("RewardedVideoStatus", 0);
		
		
	}

}
