// A plain stand-in for the online player-data server that DataManager sends to: it keeps each
// player's fields in memory by player id.
using System;
using System.Collections.Generic;

public class PlayerDataServer
{
	public static Dictionary<string, Dictionary<string, string>> players = new Dictionary<string, Dictionary<string, string>>();
	public static void Update(string playerId, string key, string value)
	{
		if (!PlayerDataServer.players.ContainsKey(playerId))
		{
			PlayerDataServer.players[playerId] = new Dictionary<string, string>();
		}
		PlayerDataServer.players[playerId][key] = value;
		Console.WriteLine("player data " + playerId + ": " + key + " = " + value);
	}
}
