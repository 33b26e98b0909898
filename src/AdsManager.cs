using UnityEngine;
using UnityEngine.Advertisements.Android;

/// <summary>
/// The one front to the ad networks. It lives in the first scene, is kept across scene loads, and
/// hands each request on to the networks.
/// </summary>
public class AdsManager : MonoBehaviour
{
	public static AdsManager Instance;

	void Awake ()
	{
		if (Instance != null && Instance != this)
		{
			Destroy (gameObject);
			return;
		}
		Instance = this;
		DontDestroyOnLoad (gameObject);
	}

	public void ShowSmartBannerAtTop ()
	{
		HideBanner ();
		AdNetworks.show ("admob smart banner at top");
	}

	public void ShowBannerAtTop ()
	{
		HideBanner ();
		AdNetworks.show ("admob banner at top");
	}

	public void HideBanner ()
	{
		AdNetworks.hide ("admob smart banner at top");
		AdNetworks.hide ("admob banner at top");
	}

	public void nativeaddLarge ()
	{
		AdNetworks.show ("admob native large");
	}

	public void Nativealargedestroy ()
	{
		AdNetworks.hide ("admob native large");
	}

	public void nativeaddsmall ()
	{
		AdNetworks.show ("admob native small");
	}

	public void NativeaSmalldestroy ()
	{
		AdNetworks.hide ("admob native small");
	}

	public void ShowAdmobInterstitialElseHeyzappInterstitial ()
	{
		playFirstLoaded ("admob interstitial", "heyzap interstitial");
	}

	public void ShowHeyzappUnityAndAdmob ()
	{
		playFirstLoaded ("heyzap interstitial", "unity video", "admob interstitial");
	}

	public void ShowUnityAddAndHeyzapp ()
	{
		playFirstLoaded ("unity video", "heyzap interstitial");
	}

	void playFirstLoaded (params string[] ads)
	{
		foreach (string ad in ads)
		{
			if (AdNetworks.play (ad))
				return;
		}
	}

	/// <summary>
	/// The only way to the reward: a finished video stores status 1 and adds 500 coins, a skipped one
	/// 2, one that failed to play 3. With no video loaded the status is 4.
	/// </summary>
	public void showUnityRewardedVideo ()
	{
		if (!AdNetworks.play ("unity rewarded video", onRewardedVideoEnd))
			PlayerPrefs.SetInt ("RewardedVideoStatus", 4);
	}

	void onRewardedVideoEnd (ShowResult result)
	{
		switch (result)
		{
		case ShowResult.Finished:
			PlayerPrefs.SetInt ("RewardedVideoStatus", 1);
			PlayerPrefs.SetInt ("TOTAL_COINS", PlayerPrefs.GetInt ("TOTAL_COINS", 0) + 500);
			break;
		case ShowResult.Skipped:
			PlayerPrefs.SetInt ("RewardedVideoStatus", 2);
			break;
		case ShowResult.Failed:
			PlayerPrefs.SetInt ("RewardedVideoStatus", 3);
			break;
		}
	}
}
