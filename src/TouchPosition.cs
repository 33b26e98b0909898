/*
 * Nine screen zones: three rows, each with left and right variants.
 */
using UnityEngine;

public enum TouchPosition { Top, Middle, Bottom, TopLeft, TopRight, MiddleLeft, MiddleRight, BottomLeft, BottomRight };
