/*
 * On start, switches input from the PC controller to the mobile controller.
 */
using UnityEngine;

public class ControlSelector : MonoBehaviour {
	public FPSInputController m_PcControl;
	public FPSInputControllerMobile m_MobileControl;
	// Use this for initialization
	void Start () {
		{
			m_PcControl.enabled = false;
			m_MobileControl.enabled = true;

		}
	}
}
