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
		Vector3 vector = Camera.main.transform.position - this.transform.position;
		Vector3 up = this.transform.up;
		Vector3 vector2 = Vector3.Cross(up, vector);
		// These two crosses give the camera direction without its part along up: the object faces that
		// way, with its up kept.
		vector2 = Vector3.Cross(vector2, up);
		vector = vector2;
		this.transform.rotation = Quaternion.LookRotation(vector, up);
	}
}
