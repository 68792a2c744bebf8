/*
 * Declares CameraRotation as a UBehaviorEx subclass with no members of its own.
 */
using UnityEngine;

public class CameraRotation : UBehaviorEx
{
}
