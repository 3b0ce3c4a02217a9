/*
 * Five serializable audio states, SOUND_00 through SOUND_04, valued zero to four.
 */
using System;

[Serializable]
public enum AudioState
{
	SOUND_00,
	SOUND_01,
	SOUND_02,
	SOUND_03,
	SOUND_04
}
