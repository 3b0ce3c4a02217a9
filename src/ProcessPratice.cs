public class ProcessPratice : ProcessBase{
	// Made on the first use of the class.
	public static readonly ProcessPratice instance = new ProcessPratice();
}
