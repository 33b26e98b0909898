using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Shows the saved coin total, refreshed every frame so purchases and rewards appear at once.
/// </summary>
public class CoinsDisplay : MonoBehaviour
{
	
	public  Text myText;

	// Use this for initialization
	void Start ()
	{
		
	}
	
	// Update is called once per frame
	void Update ()
	{
		myText.text = "" + PlayerPrefs.GetInt ("TOTAL_COINS", 0);
	}
}
