/// <summary>
/// The game's shared state; statics outlive a scene load.
/// </summary>
public class Contance
{
	public static bool GAME_WIN;
	public static bool GAME_LOSE;
	public static bool GAME_PAUSE;
	public static int SCORE;
	/// <summary>
	/// The scores for one, two and three stars.
	/// </summary>
	public static int[] SCORES = new int[] { 1000, 2000, 3000 };
	public static int NUMBER_LEVEL = 1;
	public static string TITLE = "Level Complete";
}
