/// <summary>
/// The three modes GameConfig.nGameMode can take; Game is the default.
/// </summary>
public enum GameMode{
	Game,
	Teach,
	Practice
}
