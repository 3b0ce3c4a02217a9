/*
 * Forwards this object's click to the shared LevelUpButtons handler, passing itself.
 */
using UnityEngine;

public class LevelUpButtonClick : MonoBehaviour {	
	void OnClick(){
		LevelUpButtons.instance.OnButton(gameObject);
	}
}
