/*
 * Two serializable player-count modes; Single, value zero, is the default.
 */
using System;

[Serializable]
public enum GamePlayerNumberMode
{
	Single,
	Double
}
