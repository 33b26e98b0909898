/*
 * For each hit, spawns a floating score label under this object's parent and adds the hit's points
 * to the game manager's running total. A tenth of a second later it spawns a star effect at a
 * reference object's position.
 */
using UnityEngine;
using UnityEngine.UI;

public class FloatingTextController : MonoBehaviour
{
	[Space (15)]
	public GameObject     floatingTextPrefab;
	public GamePlayManager m_GameManager;
	[Space (15)]
	public GameObject starEffectPrefab;
	public GameObject starEffectRef;
	void Start ()
	{
	
	}

	public void showText(string hitTag, int bulletNumer)
	{

		GameObject newText = Instantiate (floatingTextPrefab) as GameObject;
		newText.transform.SetParent (gameObject.transform.parent);
		newText.transform.localPosition = new Vector3 (0, -250, 0);

		// A bulletNumer of 0 keeps the label for 4 seconds instead of 1.3.
		if (bulletNumer == 0) {
			Destroy (newText, 4);
		} else {
			Destroy (newText, 1.3f);
		}

				Invoke ("showStarEffect", 0.1f);
		// The tag names 5 to 10 points; for "seven", currentPoints goes from, say, 20 to 27.
		switch (hitTag)
		{
		case "five":
			newText.GetComponent<Text> ().text = "+5 Points";
			m_GameManager.currentPoints = m_GameManager.currentPoints + 5;
			break;

		case "six":
			newText.GetComponent<Text> ().text = "+6 Points";
			m_GameManager.currentPoints = m_GameManager.currentPoints + 6;
			break;

		case "seven":
			newText.GetComponent<Text> ().text = "+7 Points";
			m_GameManager.currentPoints = m_GameManager.currentPoints + 7;
			break;

		case "eight":
			newText.GetComponent<Text> ().text = "+8 Points";
			m_GameManager.currentPoints = m_GameManager.currentPoints + 8;
			break;

		case "nine":
			newText.GetComponent<Text> ().text = "+9 Points";
			m_GameManager.currentPoints = m_GameManager.currentPoints + 9;
			break;

		case "ten":
			newText.GetComponent<Text> ().text = "+10 Points";
			m_GameManager.currentPoints = m_GameManager.currentPoints + 10;
			break;

		// Any other tag scores nothing but still shows a label.
		default:
			newText.GetComponent<Text> ().text = "+0 Points";
			m_GameManager.currentPoints = m_GameManager.currentPoints + 0;
			break;
		}
	}

	void showStarEffect()
	{

		// The effect is parented to the reference's parent, so it sits beside the reference in the
		// hierarchy.
		GameObject textEffect = Instantiate (starEffectPrefab, starEffectRef.transform.position, Quaternion.identity) as GameObject;
		textEffect.transform.SetParent (starEffectRef.transform.parent);

	}

	
}
