/*
 * Five serializable view changes between inner, left and right; NULL is zero.
 */
using System;

[Serializable]
public enum CHANGEVIEW
{
	NULL,
	INNERTOLEFT,
	LEFTTOINNER,
	INNERTORIGHT,
	RIGHTTOINNER
}
