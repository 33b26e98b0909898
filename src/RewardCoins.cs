/*
 * Credits coins once on start: current points times ten (7 points gives 70) is shown and added to
 * the saved TOTAL_COINS.
 */
using UnityEngine;
using UnityEngine.Advertisements.Android;
using UnityEngine.UI;

public class RewardCoins : MonoBehaviour {


	public Text mText;
	public GamePlayManager mGameManager;
	private int rewardCoins;

	void Start () {
	
		rewardCoins = mGameManager.currentPoints * 10;
		mText.text = "Reward : " + mGameManager.currentPoints + " x 10 = " + rewardCoins;
		PlayerPrefs.SetInt ("TOTAL_COINS", PlayerPrefs.GetInt ("TOTAL_COINS", 0) + rewardCoins);
	}

}
