/*
 * Spawns a light projector prefab under this object's "Cardisplay" child and switches two
 * scene-wide headlight objects to a white self-illuminated shader. All of this happens once, in
 * Start.
 */
using System;

[Serializable]
public class carfrontlight : UnityEngine.MonoBehaviour
{
	public UnityEngine.GameObject car_frontlights;

	public UnityEngine.GameObject Cardisplay;

	public UnityEngine.GameObject frontlight_l;

	public UnityEngine.GameObject frontlight_r;

	private UnityEngine.GameObject clone;

	public virtual void Start()
	{
		this.car_frontlights = ((UnityEngine.GameObject)UnityEngine.Resources.Load("Common/Prefab/lightprojector", typeof(UnityEngine.GameObject)));
		UnityEngine.Debug.Log(Boo.Lang.Runtime.RuntimeServices.op_Addition("car_frontlight=", this.car_frontlights));
		// The clone is spawned at the world origin; its real placement is set after parenting
		// below.
		this.clone = ((UnityEngine.GameObject)UnityEngine.Object.Instantiate(this.car_frontlights, UnityEngine.Vector3.zero, UnityEngine.Quaternion.identity));
		this.Cardisplay = this.transform.Find("Cardisplay").gameObject;
		// Parenting has to come before the local pose, so the offset and rotation are relative to
		// Cardisplay rather than to world space.
		this.clone.transform.parent = this.Cardisplay.transform;
		this.clone.transform.localPosition = new UnityEngine.Vector3(1.12642f, -0.5236236f, 1.029819f);
		this.clone.transform.localRotation = UnityEngine.Quaternion.Euler(2.082956f, 0.1477497f, 89.77963f);
		// These are looked up by name across the whole scene, not under this object; if either is
		// missing, the renderer calls below throw.
		this.frontlight_l = UnityEngine.GameObject.Find("car_frontlight_l");
		this.frontlight_r = UnityEngine.GameObject.Find("car_frontlight_r");
		UnityEngine.Shader shader = UnityEngine.Shader.Find("Self-Illumin/Diffuse");
		// Reading .material gives each renderer its own material instance, so the shared material
		// asset stays unchanged.
		this.frontlight_l.GetComponent<UnityEngine.Renderer>().material.shader = shader;
		this.frontlight_r.GetComponent<UnityEngine.Renderer>().material.shader = shader;
		this.frontlight_r.GetComponent<UnityEngine.Renderer>().material.color = UnityEngine.Color.white;
		this.frontlight_l.GetComponent<UnityEngine.Renderer>().material.color = UnityEngine.Color.white;
	}

	public virtual void Update()
	{
	}

	public virtual void Main()
	{
	}
}
