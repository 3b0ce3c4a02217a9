/// <summary>
/// A single save, made on first read of instance, with sound starting on.
/// </summary>
public class GameSave{
	static GameSave _instance;
	public static GameSave instance{
		get{
			if(_instance == null){
				_instance = new GameSave();
			}
			return _instance;
		}
	}

	public bool sound = true;
}
