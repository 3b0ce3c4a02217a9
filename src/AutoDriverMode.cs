/*
 * Two serializable driver modes; GoForward is zero and the default.
 */
using System;

[Serializable]
public enum AutoDriverMode
{
	GoForward,
	GoBack
}
