using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Each test starts from a fresh scene, with no saved values, built as the example builds it.
/// </summary>
public class PopupTests
{
	public PopupTests()
	{
		Engine.Clear();
		PlayerPrefs.DeleteAll();
		PlayerDataServer.players.Clear();
		Contance.SCORE = 0;
		Contance.NUMBER_LEVEL = 1;
		GameManager.MOVE = 0;
	}
	private static PopupGame Open()
	{
		PopupGame popup = Program.BuildScene();
		Engine.Frame();
		return popup;
	}

	[Fact]
	public void OpeningResetsTheFlagsAndShowsTheSavedSettingsAndCoins()
	{
		Contance.GAME_PAUSE = Contance.GAME_WIN = Contance.GAME_LOSE = true;
		Time.timeScale = 0f;
		PlayerPrefs.SetString("SOUND", "ON");
		PlayerPrefs.SetString("MUSIC", "OFF");
		PlayerPrefs.SetInt("coins", 35);
		PopupGame popup = PopupTests.Open();
		Assert.False(Contance.GAME_PAUSE || Contance.GAME_WIN || Contance.GAME_LOSE);
		Assert.Equal(1f, Time.timeScale);
		Assert.True(popup.tgSound.isOn);
		Assert.False(popup.tgMusic.isOn);
		Assert.Equal("35", popup.coint.text);
	}
}
