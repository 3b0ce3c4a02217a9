/*
 * Reloads the current level by its name through Application.LoadLevel.
 */
using UnityEngine;

public class Tools{
	public static void ReLoadGame(){
		Application.LoadLevel(Application.loadedLevelName);
	}
}
