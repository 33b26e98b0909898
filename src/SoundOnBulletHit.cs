/*
 * Plays one random clip from allSounds on start, but only when GAME_SOUND in PlayerPrefs is 1.
 */
using UnityEngine;

public class SoundOnBulletHit : MonoBehaviour
{
	public AudioSource m_Audiosource;
	public AudioClip[] allSounds;
	
	private bool isSound;
	
	void Awake()
	{
	
		if (PlayerPrefs.GetInt ("GAME_SOUND", 0) == 1)
		isSound = true;
	}

	void Start ()
	{
		if (isSound)
			m_Audiosource.PlayOneShot (allSounds [Random.Range (0, allSounds.Length)]);

	}
}
