/*
 * Forwards this object's click to the shared PauseButtons handler, passing itself.
 */
using UnityEngine;

public class PauseButtonClick : MonoBehaviour {	
	void OnClick(){
		PauseButtons.instance.OnButton(gameObject);
	}
}
