/// <summary>
/// Process-wide settings: a mode that starts as Game, and two flags that start false.
/// </summary>
public class GameConfig{
	public static GameMode nGameMode = GameMode.Game;
	public static bool nGyro;
	public static bool nQualitySettings;
}
