/*
 * Six camera modes; default(CAMERAMODE) is AUTO, not DEFAULT, which equals five.
 */
using System;

[Serializable]
public enum CAMERAMODE
{
	AUTO,
	HANDLE,
	SHOWVIEW,
	OVERSHOW,
	SHOWSCREEN,
	DEFAULT
}
