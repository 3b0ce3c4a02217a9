/*
 * Two serializable car modes; autoDriver is zero and thus the default.
 */
using System;

[Serializable]
public enum CarMode
{
	autoDriver,
	fixedDriver
}
