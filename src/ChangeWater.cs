/*
 * On any key press, steps to the next object in waters, wrapping to the first after the last, and
 * leaves only that one active.
 */
using System;
using UnityEngine;

[Serializable]
public class ChangeWater : MonoBehaviour
{
	public GameObject[] waters;

	private int currentIndex;

	public virtual void Update()
	{
		if (Input.anyKeyDown)
		{
			if (this.currentIndex < this.waters.Length - 1)
			{
				this.currentIndex++;
			}
			else
			{
				this.currentIndex = 0;
			}
			int i = 0;
			while (i < this.waters.Length)
			{
				this.waters[i].SetActiveRecursively(false);
				i++;
			}
			this.waters[this.currentIndex].SetActiveRecursively(true);
		}
	}
}
