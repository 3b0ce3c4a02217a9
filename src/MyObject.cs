/*
 * Lets callers destroy the GameObject carrying this component.
 */
using Boo.Lang;
using UnityEngine;
using UnityScript.Lang;

[System.Serializable]
public class MyObject : MonoBehaviour
{
	public virtual void Destroy()
	{
		Object.Destroy(gameObject);
	}

	public virtual void Main()
	{
	}
}
