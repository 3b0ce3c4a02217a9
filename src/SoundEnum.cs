/// <summary>
/// In the order of SoundControl's switch; Length counts the sounds and indexes no clip.
/// </summary>
public enum SoundEnum{
	Button,
	CountDown,
	Engine,
	GameOver,
	LevelUp,
	LevelUp_Num,
	LevelUp_Star,
	PopUp,
	Teach,
	Crash,
	Relive,
	TeachOut,
	Length
}
