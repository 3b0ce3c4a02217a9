/*
 * Public method that destroys the GameObject this component is on, and it takes no arguments.
 */
using UnityEngine;

public class MyGameObject : MonoBehaviour {

	public void Destroy () 
    {
        Destroy(gameObject);
	}
}
