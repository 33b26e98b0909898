/*
 * Axis sets as enum values: None, three axis pairs, and all three.
 */
using UnityEngine;

public enum RandomMoveCoordinates { None, XY, XZ, YZ, XYZ };
