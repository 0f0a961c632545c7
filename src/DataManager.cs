using UnityEngine;

public class DataManager : MonoBehaviour
{
	public static DataManager instance;
	public bool isShow;
	public int timeShow;
	public bool isGamePlay;
	private void Awake()
	{
		DataManager.instance = this;
	}
	/// <summary>
	/// Sends one field of the signed-in player, whose id is the "FBID" pref.
	/// </summary>
	public void updateDataPlayer(string key, string value)
	{
		PlayerDataServer.Update(PlayerPrefs.GetString("FBID"), key, value);
	}
}
