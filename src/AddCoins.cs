using UnityEngine;

public class AddCoins
{
	/// <summary>
	/// Adds the coins to the saved "coins", flushing the prefs when save is true.
	/// </summary>
	public void AddReward(bool save, int coins)
	{
		PlayerPrefs.SetInt("coins", PlayerPrefs.GetInt("coins") + coins);
		if (save)
		{
			PlayerPrefs.Save();
		}
	}
}
