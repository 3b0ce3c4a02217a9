/*
 * Two serializable init states; PAD is zero and the default value.
 */
using System;

[Serializable]
public enum INITSTATE
{
	PAD,
	PHONE
}
