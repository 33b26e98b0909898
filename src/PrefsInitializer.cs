/*
 * Keeps the screen awake and, on the first run only, saves default values: sound on, level 1 and
 * the first weapon.
 */
using UnityEngine;

public class PrefsInitializer : MonoBehaviour
{
	void Awake()
	{
		Screen.sleepTimeout = SleepTimeout.NeverSleep;
		
		if(PlayerPrefs.GetInt("FIRST_TIME",0) == 0)
		{
			PlayerPrefs.SetInt("FIRST_TIME",1);
			PlayerPrefs.SetInt("GAME_SOUND",1);
			PlayerPrefs.SetInt("LEVEL_NO",1);
			PlayerPrefs.SetInt("IS_GUN_1",1);
			PlayerPrefs.SetInt("SELECTED_WEAPON",1);
		}
	}
}
