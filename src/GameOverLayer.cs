/*
 * Keeps the last woken layer in instance and hides its own object on request.
 */
using UnityEngine;

public class GameOverLayer : MonoBehaviour {
	static GameOverLayer _instance;
	public static GameOverLayer instance{
		get{
			return _instance;
		}
	}

	void Awake(){
		_instance = this;
	}

	public void hideLayer(){
		gameObject.SetActive(false);
	}
}
