// Stand-ins for the outside assets and plug-ins that the scripts use, which can't be had here: the
// weapon asset's Gun, the camera rig's SmoothFollowCS, the input assets' FPSInputController and
// FPSInputControllerMobile, and the share plug-in's SocialNetworks. Only the members the scripts call.
using System;
using UnityEngine;

public class Gun : MonoBehaviour
{
	public int AmmoIn, Clip;
	public float[] ZoomFOVLists = { 20f };
	public float noise_Zoomed;
}

public class SmoothFollowCS : MonoBehaviour
{
	public Transform target;
	public float distance, height, RotationOffsetValue;
}

public class FPSInputController : MonoBehaviour { }

public class FPSInputControllerMobile : MonoBehaviour { }

public static class SocialNetworks
{
	// There is no share sheet here, so the share is written out.
	public static void ShareURL (string title, string url) { Console.WriteLine ("share: " + title + " " + url); }
}
