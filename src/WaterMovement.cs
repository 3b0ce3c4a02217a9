/*
 * Each frame, scrolls, fades and tiles this object's material texture from inspector fields.
 */
using System;
using UnityEngine;

[Serializable]
public class WaterMovement : MonoBehaviour
{
	public float speed;

	public float alpha;

	public float waveScale;

	public WaterMovement()
	{
		this.speed = 0.7f;
		this.alpha = 0.5f;
		this.waveScale = 3f;
	}

	public virtual void Update()
	{
		// Offset runs 0 to 15 and back; at speed 0.7 each leg takes about 143 seconds.
		float offset = Mathf.PingPong(Time.time * this.speed, 100f) * 0.15f;
		base.gameObject.GetComponent<Renderer>().material.mainTextureOffset = new Vector2(offset, offset);
		Color color = base.gameObject.GetComponent<Renderer>().material.color;
		color.a = this.alpha;
		base.gameObject.GetComponent<Renderer>().material.color = color;
		base.gameObject.GetComponent<Renderer>().material.mainTextureScale = new Vector2(this.waveScale, this.waveScale);
	}
}
