/*
 * Two serializable car points: FRONT is zero, BACK is one.
 */
using System;

[Serializable]
public enum CARPOINT
{
	FRONT,
	BACK
}
