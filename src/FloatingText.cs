using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Picks a random colour from allColors each time it is shown. The array must not be empty.
/// </summary>
public class FloatingText : MonoBehaviour
{
	public Text     m_Text;
	public Color[] allColors;
	// Use this for initialization
	void Start ()
	{
		m_Text.color = allColors[Random.Range (0, allColors.Length)];

	}
	
	// Update is called once per frame
	void Update ()
	{
	
	}

	/// <summary>
	/// Reused or re-enabled texts get a fresh colour here, since Start runs only once.
	/// </summary>
	void OnEnable()
	{
		m_Text.color = allColors[Random.Range (0, allColors.Length)];
	}
}
