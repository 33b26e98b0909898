/*
 * Seven fade modes; four of them name an after-collision variant.
 */
using UnityEngine;
using UnityEngine.UI;

public enum FadeInOutStatus { In, Out, InOut, In_OutAfterCollision, InAfterCollision, OutAfterCollision, InOutAfterCollision, };
