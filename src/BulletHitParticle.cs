/*
 * On a bullet collision, spawns a hit particle at the first contact point as a child of this
 * object when time is scaled, destroys the bullet, and restores normal time half a second later.
 */
using UnityEngine;

public class BulletHitParticle : MonoBehaviour
{

	public GameObject mHitParticle;

	private GameObject hitParticle;


	void Start()
	{

	}

	void OnCollisionEnter(Collision hit)
	{
		if (hit.collider.gameObject.tag == "Bullet")
		{
			if (mHitParticle && Time.timeScale != 1)
			{

				hitParticle = (GameObject)Instantiate(mHitParticle, hit.contacts[0].point, hit.transform.rotation);
				hitParticle.transform.parent = gameObject.transform;
				hitParticle.transform.localEulerAngles = new Vector3(0, 0, 0);
			}

			Invoke("resetTimeScale", 0.5f);
			Destroy(hit.collider.gameObject, 0.00f);

		}
	}

	void resetTimeScale ()
	{
		Time.timeScale = 1f;
		Time.fixedDeltaTime = 0.02F * Time.timeScale;
	}
}
