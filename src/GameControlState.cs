/*
 * Three serializable control states: Manual zero, Auto one, ALLControl two.
 */
using System;

[Serializable]
public enum GameControlState
{
	Manual,
	Auto,
	ALLControl
}
