public class GameManager
{
	/// <summary>
	/// The moves left.
	/// </summary>
	public static int MOVE;
}
