/*
 * Each frame, turns this object about the vertical axis to face the main camera.
 */
using System;
using UnityEngine;

[Serializable]
public class lookatcamera : MonoBehaviour
{
	public virtual void Update()
	{
		Vector3 toCamera = Camera.main.transform.position - this.transform.position;
		toCamera.y = 0f;
		this.transform.rotation = Quaternion.LookRotation(toCamera);
	}
}
