/*
 * Level-up dialog: OnButton compares the clicked object with its two button fields, then either
 * reloads the level or quits through ProcessManager.
 */
using UnityEngine;

public class LevelUpButtons : MonoBehaviour {
	public GameObject _Button_Restart;
	public GameObject _Button_Quit;

	static LevelUpButtons _instance;
	public static LevelUpButtons instance{
		get{
			return _instance;
		}
	}

	void Awake(){
		_instance = this;
	}

	public void OnButton(GameObject clickbutton){
		if(_Button_Restart.Equals(clickbutton)){
			Tools.ReLoadGame();
		}else if(_Button_Quit.Equals(clickbutton)){
			ProcessManager.instance.OnQuit();
		}
	}
}
