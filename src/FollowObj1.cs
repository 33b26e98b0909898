using UnityEngine;

/// <summary>
/// Unparented at start so it moves on its own. It removes itself shortly after the followed target
/// is gone.
/// </summary>
public class FollowObj1 : MonoBehaviour
{
	public SmoothFollowCS mFollowScript;

	// Use this for initialization
	void Start ()
	{
		transform.parent = null;
	}
	
	// Update is called once per frame
	void Update ()
	{
		if (mFollowScript.target == null)
		{
			Destroy (gameObject, 0.05f);
		}
	}
}
