/*
 * Two serializable drag states; TurnWheel, value zero, is the default.
 */
using System;

[Serializable]
public enum DragState
{
	TurnWheel,
	ChangeCameraHeight
}
