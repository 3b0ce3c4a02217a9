/*
 * Picks the process object for the configured game mode; any unlisted mode falls back to
 * ProcessGame.
 */
using UnityEngine;

public class ProcessManager{
	public static ProcessBase instance{
		get{
			switch(GameConfig.nGameMode){
			case GameMode.Game:
				return ProcessGame.instance;
			case GameMode.Teach:
				return ProcessTeach.instance;
			case GameMode.Practice:
				return ProcessPratice.instance;
			}
			return ProcessGame.instance;
		}
	}
}
