/*
 * Options dialog: OnButton matches the clicked object against its button fields and toggles either
 * GameSave's sound flag or GameConfig.nGyro; any other object changes nothing.
 */
using UnityEngine;

public class OptionsButtons : MonoBehaviour {
	public GameObject _Button_Sound;
	public GameObject _Button_Gyro;

	static OptionsButtons _instance;
	public static OptionsButtons instance{
		get{
			return _instance;
		}
	}

	void Awake(){
		_instance = this;
	}

	public void OnButton(GameObject clickbutton){
		if(_Button_Sound.Equals(clickbutton)){
			GameSave.instance.sound = !GameSave.instance.sound;
		}else if(_Button_Gyro.Equals(clickbutton)){
			GameConfig.nGyro = !GameConfig.nGyro;
		}
	}
}
