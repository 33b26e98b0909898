/*
 * Plays a brief slow-motion shot with a detached camera that follows a target through
 * SmoothFollowCS at a random angle, and removes itself once the target is gone; isGUI is false
 * while it runs.
 */
using UnityEngine;

public class IM_ActionCamera : MonoBehaviour
{
	private float factor = 10f;
	private float slowMoTimeScale;
	
	public static bool isGUI = true;
	
	public SmoothFollowCS mFollowScript;
	
	void Start ()
	{
		isGUI = false;
		this.gameObject.transform.parent = null;
		// With a time scale of 1 this gives 0.1.
		slowMoTimeScale = Time.timeScale / factor;
		slowMo ();
		chooseRandomAngle();
		// Invoke counts scaled time, so at 0.1 this fires after about two real seconds.
		Invoke ("resetTimeScale", 0.2f);
	}
	
	void Update ()
	{
		if (mFollowScript.target == null) {
			
			print("Bullet Destroyed!");
			Destroy (this.gameObject, 0.2f);

		}

	}
	
	void chooseRandomAngle() {
		mFollowScript.distance = Random.Range (0.5f, 0.8f);
		mFollowScript.height = Random.Range (0f, 0.35f);
		mFollowScript.RotationOffsetValue = Random.Range (-15f, 15f);
	}

	void slowMo ()
	{
		this.gameObject.GetComponent<Camera> ().enabled = true;
		Time.timeScale = slowMoTimeScale;
		
		Time.fixedDeltaTime = 0.02f * Time.timeScale;
	}
	
	void resetTimeScale ()
	{
		Time.timeScale = 0.5f;
		Time.fixedDeltaTime = 0.02f * Time.timeScale;
	}
	
	void OnDisable ()
	{
		isGUI = true;
	}
}
