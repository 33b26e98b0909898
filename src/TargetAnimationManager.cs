/*
 * Plays one named clip on a legacy Animation component, choosing a random direction at start by
 * flipping the speed's sign. The clip freezes while Time.timeScale is not 1.
 */
using UnityEngine;

public class TargetAnimationManager : MonoBehaviour
{
    public Animation m_AnimationComponent;
    public string animationToPlay = "RoundTarget Animation";
    public float maxAnimationSpeed = 1.0f;

	void Start ()
    {
        // The integer Random.Range excludes its maximum, so this gives 0 or 1, an even chance of
        // running the clip backwards.
        switch (Random.Range(0, 2))
        {
            case 0:
                maxAnimationSpeed = maxAnimationSpeed;
                break;
            case 1:
                maxAnimationSpeed = -maxAnimationSpeed;
                break;
        }
        

        m_AnimationComponent[animationToPlay].speed = maxAnimationSpeed;
        m_AnimationComponent.Play(animationToPlay);
	}
	
	void Update ()
    {
        // Any time scale other than 1, slow motion included, sets the speed to 0. Otherwise the
        // signed speed chosen in Start comes back.
        if(Time.timeScale != 1.0f)
        {
            m_AnimationComponent[animationToPlay].speed = 0.0f;
        }
        else
        {
            m_AnimationComponent[animationToPlay].speed = maxAnimationSpeed;
        }
		
	}
}
