/*
 * Three internal drag states, visible only within this assembly; WheelState is zero.
 */
using System;

[Serializable]
internal enum WheelDragState
{
	WheelState,
	CameraState,
	CameraState2
}
