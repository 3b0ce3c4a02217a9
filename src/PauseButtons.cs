/*
 * Pause dialog: OnButton sets Time.timeScale to 0 or 1, reloads the level, or quits, depending on
 * which button field the clicked object equals.
 */
using UnityEngine;

public class PauseButtons : MonoBehaviour {
	public GameObject _Button_Pause;
	public GameObject _Button_Continue;
	public GameObject _Button_Restart;
	public GameObject _Button_Quit;

	static PauseButtons _instance;
	public static PauseButtons instance{
		get{
			return _instance;
		}
	}

	void Awake(){
		_instance = this;
	}

	public void OnButton(GameObject clickbutton){
		if(_Button_Pause.Equals(clickbutton)){
			Time.timeScale = 0;
		}else if(_Button_Continue.Equals(clickbutton)){
			Time.timeScale = 1;
		}else if(_Button_Restart.Equals(clickbutton)){
			// Time.timeScale is static and outlives the reload, so without this line the new level
			// would start frozen.
			Time.timeScale = 1;
			Tools.ReLoadGame();
		}else if(_Button_Quit.Equals(clickbutton)){
			ProcessManager.instance.OnQuit();
		}
	}
}
