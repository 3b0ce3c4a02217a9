/*
 * Forwards this object's click to the shared GameOverButtons handler, passing itself.
 */
using UnityEngine;

public class GameOverButtonClick : MonoBehaviour{
	void OnClick(){
		GameOverButtons.instance.OnButton(gameObject);
	}
}
