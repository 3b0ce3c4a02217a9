/*
 * Keeps one flag per watched collider, c and carout1 to carout4, set when it enters this object's
 * trigger and cleared when it leaves. Every change writes all five flags to the log. Update checks
 * for c being inside while none of the four carout colliders is.
 */
using System;
using UnityEngine;
using Boo.Lang.Runtime;

[Serializable]
public class carin : MonoBehaviour
{
	public Transform c;

	public Transform carout1;

	public Transform carout2;

	public Transform carout3;

	public Transform carout4;

	private bool b_in;

	private bool b_out1;

	private bool b_out2;

	private bool b_out3;

	private bool b_out4;

	public virtual void Update()
	{
		if (this.b_in && !this.b_out1 && !this.b_out2 && !this.b_out3 && !this.b_out4)
		{
		}
	}

	public virtual void OnTriggerEnter(Collider other)
	{
		// The else-if chain updates only the first field whose collider matches, so two fields
		// sharing one collider leave the later flag unchanged. c must be assigned, since it is
		// checked first for every collider; carout fields are reached only when earlier ones fail
		// to match.
		if (other == this.c.GetComponent<Collider>())
		{
			this.b_in = true;
			// RuntimeServices.op_Addition joins the string with b_out1, so the log reads in:, then
			// o1: to o4:, each followed by True or False.
			Debug.Log(RuntimeServices.op_Addition("in:" + this.b_in + " o1:", this.b_out1) + " o2:" + this.b_out2 + " o3:" + this.b_out3 + " o4:" + this.b_out4);
		}
		else if (other == this.carout1.GetComponent<Collider>())
		{
			this.b_out1 = true;
			Debug.Log(RuntimeServices.op_Addition("in:" + this.b_in + " o1:", this.b_out1) + " o2:" + this.b_out2 + " o3:" + this.b_out3 + " o4:" + this.b_out4);
		}
		else if (other == this.carout2.GetComponent<Collider>())
		{
			this.b_out2 = true;
			Debug.Log(RuntimeServices.op_Addition("in:" + this.b_in + " o1:", this.b_out1) + " o2:" + this.b_out2 + " o3:" + this.b_out3 + " o4:" + this.b_out4);
		}
		else if (other == this.carout3.GetComponent<Collider>())
		{
			this.b_out3 = true;
			Debug.Log(RuntimeServices.op_Addition("in:" + this.b_in + " o1:", this.b_out1) + " o2:" + this.b_out2 + " o3:" + this.b_out3 + " o4:" + this.b_out4);
		}
		else if (other == this.carout4.GetComponent<Collider>())
		{
			this.b_out4 = true;
			Debug.Log(RuntimeServices.op_Addition("in:" + this.b_in + " o1:", this.b_out1) + " o2:" + this.b_out2 + " o3:" + this.b_out3 + " o4:" + this.b_out4);
		}
	}

	public virtual void OnTriggerExit(Collider other)
	{
		// Mirrors OnTriggerEnter in the same order, clearing instead of setting the matching flag.
		if (other == this.c.GetComponent<Collider>())
		{
			this.b_in = false;
			Debug.Log(RuntimeServices.op_Addition("in:" + this.b_in + " o1:", this.b_out1) + " o2:" + this.b_out2 + " o3:" + this.b_out3 + " o4:" + this.b_out4);
		}
		else if (other == this.carout1.GetComponent<Collider>())
		{
			this.b_out1 = false;
			Debug.Log(RuntimeServices.op_Addition("in:" + this.b_in + " o1:", this.b_out1) + " o2:" + this.b_out2 + " o3:" + this.b_out3 + " o4:" + this.b_out4);
		}
		else if (other == this.carout2.GetComponent<Collider>())
		{
			this.b_out2 = false;
			Debug.Log(RuntimeServices.op_Addition("in:" + this.b_in + " o1:", this.b_out1) + " o2:" + this.b_out2 + " o3:" + this.b_out3 + " o4:" + this.b_out4);
		}
		else if (other == this.carout3.GetComponent<Collider>())
		{
			this.b_out3 = false;
			Debug.Log(RuntimeServices.op_Addition("in:" + this.b_in + " o1:", this.b_out1) + " o2:" + this.b_out2 + " o3:" + this.b_out3 + " o4:" + this.b_out4);
		}
		else if (other == this.carout4.GetComponent<Collider>())
		{
			this.b_out4 = false;
			Debug.Log(RuntimeServices.op_Addition("in:" + this.b_in + " o1:", this.b_out1) + " o2:" + this.b_out2 + " o3:" + this.b_out3 + " o4:" + this.b_out4);
		}
	}
}
