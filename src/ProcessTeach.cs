public class ProcessTeach : ProcessBase{
	// Made on the first use of the class.
	public static readonly ProcessTeach instance = new ProcessTeach();
}
