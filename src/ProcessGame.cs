public class ProcessGame : ProcessBase{
	// Made on the first use of the class.
	public static readonly ProcessGame instance = new ProcessGame();
}
