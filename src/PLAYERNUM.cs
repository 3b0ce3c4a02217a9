/*
 * Two serializable player numbers: Player_1 is zero, Player_2 is one.
 */
using System;

[Serializable]
public enum PLAYERNUM
{
	Player_1,
	Player_2
}
