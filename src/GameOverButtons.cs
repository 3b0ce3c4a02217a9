/*
 * Hides the game-over layer on any button click, then restarts the game or quits through the teach
 * or game process.
 */
using UnityEngine;

public class GameOverButtons : MonoBehaviour {
	public GameObject _Button_Restart;
	public GameObject _Button_Quit;

	static GameOverButtons _instance;
	public static GameOverButtons instance{
		get{
			return _instance;
		}
	}

	void Awake(){
		_instance = this;
	}

	public void OnButton(GameObject clickbutton){		
		GameOverLayer.instance.hideLayer();

		// Clicks from other objects still hide the layer but trigger nothing else.
		if(_Button_Restart.Equals(clickbutton)){
			OnRestart();
		}else if(_Button_Quit.Equals(clickbutton)){
			OnQuit();
		}	
	}

	void OnRestart(){
		Tools.ReLoadGame();
	}
	
	void OnQuit(){
		if(GameConfig.nGameMode == GameMode.Teach){
			ProcessTeach.instance.OnQuit();
		}else{
			ProcessGame.instance.OnQuit();
		}
	}
}
