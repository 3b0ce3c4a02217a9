/*
 * Exposes a shadow flag in the Inspector, but Start contains no statements and does not read it.
 */
using UnityEngine;

public class LightInit : MonoBehaviour {

    public bool nIsShadow = true;
    void Start () {
	}
}
