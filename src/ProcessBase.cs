/*
 * The quit step that the Process classes share: log the class name, then quit.
 */
using UnityEngine;

public class ProcessBase{
	public void OnQuit(){
		Debug.Log(GetType().Name + ".OnQuit");
		Application.Quit();
	}
}
