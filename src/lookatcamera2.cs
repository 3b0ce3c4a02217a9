using System;
using UnityEngine;

/// <summary>
/// Faces the camera while keeping the object's own up axis.
/// </summary>
[Serializable]
public class lookatcamera2 : MonoBehaviour
{
	public virtual void Update()
	{
		Vector3 toCamera = Camera.main.transform.position - this.transform.position;
		Vector3 up = this.transform.up;
		Vector3 facing = Vector3.Cross(up, toCamera);
		// These two crosses give the camera direction without its part along up: the object faces that
		// way, with its up kept.
		facing = Vector3.Cross(facing, up);
		this.transform.rotation = Quaternion.LookRotation(facing, up);
	}
}
