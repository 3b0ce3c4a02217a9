/// <summary>
/// One static flag, IsPathOver, which stays false until some code sets it.
/// </summary>
public class PathTools{
	public static bool IsPathOver{ get; set; }
}
