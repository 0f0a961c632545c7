/*
 * Drives the popup through the scene Program.BuildScene makes, checking flags, prefs, visible
 * objects and sent player data after key presses, frames and button calls. Engine state, prefs and
 * the game statics outlive a single test, so the constructor resets them and parallel runs are
 * disabled. The win, lose and pause flags are not reset there; the first test expects opening the
 * popup to clear them. Timings use Engine.Run, which turns seconds into frames of 0.02 s of game
 * time.
 */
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
		// Drops behaviours and coroutines left by an earlier test, and resets timeScale to 1 and
		// levelAsked to null.
		Engine.Clear();
		// HasKey checks below rely on starting with no saved values.
		PlayerPrefs.DeleteAll();
		PlayerDataServer.players.Clear();
		Contance.SCORE = 0;
		Contance.NUMBER_LEVEL = 1;
		GameManager.MOVE = 0;
	}
	/// <summary>
	/// One frame, as in Main, so Start has run on each active behaviour before a test acts.
	/// </summary>
	private static PopupGame Open()
	{
		PopupGame popup = Program.BuildScene();
		Engine.Frame();
		return popup;
	}

	[Fact]
	public void OpeningResetsTheFlagsAndShowsTheSavedSettingsAndCoins()
	{
		// Every flag starts set and time starts stopped, so the asserts show that opening resets
		// them.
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

	[Fact]
	public void EscapePausesWhenTheSlideEndsAndEscapeAgainContinues()
	{
		PopupGame popup = PopupTests.Open();
		Engine.Press(KeyCode.Escape);
		// 0.3 s is 15 frames at timeScale 1, longer than the 0.25 s slide; the press is down only
		// in the first frame.
		Engine.Run(0.3f);
		Assert.True(popup.dialogPause.activeInHierarchy && Contance.GAME_PAUSE);
		Assert.Equal(0f, Time.timeScale);
		Engine.Press(KeyCode.Escape);
		// One frame is enough for the second Escape to restore time, while panelPopup stays
		// visible until the next 0.3 s has run.
		Engine.Frame();
		Assert.Equal(1f, Time.timeScale);
		Assert.True(popup.panelPopup.activeInHierarchy);
		Engine.Run(0.3f);
		Assert.False(popup.panelPopup.activeInHierarchy);
	}

	[Fact]
	public void EscapeClosesTheCoinPanelAndBg2BeforePausing()
	{
		PopupGame popup = PopupTests.Open();
		// Both panels open; bg_2 closes within the same frame as the press, and the coin panel
		// only after its slide.
		popup.coinPanle.SetActive(true);
		popup.bg_2.SetActive(true);
		Engine.Press(KeyCode.Escape);
		Engine.Frame();
		Assert.False(popup.bg_2.activeInHierarchy);
		Engine.Run(0.3f);
		Assert.False(popup.coinPanle.activeInHierarchy);
		Assert.True(Contance.GAME_PAUSE);
	}

	[Theory]
	[InlineData(true, false)]
	[InlineData(false, true)]
	public void EscapeIsIgnoredOnceWonOrLost(bool win, bool lose)
	{
		PopupGame popup = PopupTests.Open();
		Contance.GAME_WIN = win;
		Contance.GAME_LOSE = lose;
		Engine.Press(KeyCode.Escape);
		// A single frame is enough, because a pause would set its flag within the frame of the
		// press.
		Engine.Frame();
		Assert.False(Contance.GAME_PAUSE || popup.dialogPause.activeInHierarchy);
	}

	[Fact]
	public void WinShowsTheScoresAndTheStarsOneAfterAnother()
	{
		PopupGame popup = PopupTests.Open();
		// 2500 is at least SCORES[1] but below SCORES[2], so the test expects 2 stars and 15
		// coins; 2500 also beats the saved 1500, making a new best.
		PlayerPrefs.SetInt("BestScore1", 1500);
		Contance.SCORE = 2500;
		popup.Win();
		Assert.Equal("Level Complete", popup.title.text);
		Assert.Equal("Your score: 2500", popup.score.text);
		Assert.Equal("Best your score: 2500", popup.bestScore.text);
		Assert.True(PopupGame.isNewBest);
		Assert.Equal(2500, PlayerPrefs.GetInt("BestScore1"));
		Assert.Equal(2, PlayerPrefs.GetInt("NumberStar1"));
		Assert.Equal(15, PlayerPrefs.GetInt("coins"));
		// After 1.2 s (60 frames) only the first star is on; another second brings the second.
		Engine.Run(1.2f);
		Assert.True(popup.star1.activeInHierarchy);
		Assert.False(popup.star2.activeInHierarchy);
		Engine.Run(1f);
		Assert.True(popup.star2.activeInHierarchy);
		Assert.False(popup.star3.activeInHierarchy);
	}

	[Fact]
	public void EquallingTheBestScoreIsNoNewBest()
	{
		PopupGame popup = PopupTests.Open();
		PlayerPrefs.SetInt("BestScore1", 2500);
		Contance.SCORE = 2500;
		popup.Win();
		// An equal score must not count as a new best.
		Assert.False(PopupGame.isNewBest);
	}

	/// <summary>
	/// Rows: 3000 over a saved 1 gives 3 stars and 20 coins; 2000 keeps a saved 3 yet still pays
	/// 15; 1000 keeps a saved 2 and pays 10; 999, under the first threshold, saves no key and pays
	/// nothing.
	/// </summary>
	[Theory]
	[InlineData(3000, 1, 3, 20)]
	[InlineData(2000, 3, 3, 15)]
	[InlineData(1000, 2, 2, 10)]
	[InlineData(999, 0, 0, 0)]
	public void ThreeStarsOverwriteFewerOnlyRaiseAndTooLowAScoreGetsNothing(int score, int saved, int stars, int coins)
	{
		PopupGame popup = PopupTests.Open();
		if (saved > 0)
		{
			PlayerPrefs.SetInt("NumberStar1", saved);
		}
		Contance.SCORE = score;
		popup.Win();
		Assert.Equal(stars, PlayerPrefs.GetInt("NumberStar1"));
		// HasKey tells a never-saved star count apart from a saved 0.
		Assert.Equal(stars > 0, PlayerPrefs.HasKey("NumberStar1"));
		Assert.Equal(coins, PlayerPrefs.GetInt("coins"));
	}

	[Fact]
	public void OutOfMovesOffersMovesAndBuyingThemLetsPlayGoOn()
	{
		PopupGame popup = PopupTests.Open();
		// 35 coins covers the 20-coin price, leaving 15 coins and giving 5 moves.
		PlayerPrefs.SetInt("coins", 35);
		popup.HandleNoMoreMove();
		Assert.True(popup.dialogBuyMove.activeInHierarchy && popup.dialogBuyMoveBT.gameObject.activeInHierarchy);
		Assert.False(popup.getFreeCoinsBT.gameObject.activeInHierarchy);
		popup.Button_Yes_BuyMove();
		Assert.Equal(15, PlayerPrefs.GetInt("coins"));
		Assert.Equal("5", GamePlayController.gamePlayController.textMove.text);
		Assert.False(Contance.GAME_LOSE);
		Assert.True(GamePlayController.gamePlayController.isReceivingInput);
		Engine.Run(0.6f);
		Assert.False(popup.panelPopup.activeInHierarchy);
	}

	[Fact]
	public void UnderTwentyCoinsOffersCoinsAndBuysNothing()
	{
		PopupGame popup = PopupTests.Open();
		// 19 is one coin short of the price, so the test expects the coin offers instead of the
		// buy button.
		PlayerPrefs.SetInt("coins", 19);
		popup.HandleNoMoreMove();
		Assert.False(popup.dialogBuyMoveBT.gameObject.activeInHierarchy);
		Assert.True(popup.getFreeCoinsBT.gameObject.activeInHierarchy && popup.buyCoinsBT.gameObject.activeInHierarchy);
		popup.Button_Yes_BuyMove();
		Assert.Equal(19, PlayerPrefs.GetInt("coins"));
		Assert.Equal(0, GameManager.MOVE);
		Assert.True(Contance.GAME_LOSE);
	}

	/// <summary>
	/// Rows: one move left with no win, and no moves after a win; neither may lose or show the
	/// popup.
	/// </summary>
	[Theory]
	[InlineData(1, false)]
	[InlineData(0, true)]
	public void NoMoreMoveDoesNothingWithMovesLeftOrAfterAWin(int moves, bool win)
	{
		PopupGame popup = PopupTests.Open();
		GameManager.MOVE = moves;
		Contance.GAME_WIN = win;
		popup.HandleNoMoreMove();
		Assert.False(Contance.GAME_LOSE || popup.panelPopup.activeInHierarchy);
	}

	[Fact]
	public void ClosingTheOfferEndsInTheLoseDialog()
	{
		PopupGame popup = PopupTests.Open();
		popup.HandleNoMoreMove();
		popup.Button_Close_BuyMove();
		// 0.7 s lets the closing slide finish before the lose dialog is checked.
		Engine.Run(0.7f);
		Assert.False(popup.dialogBuyMove.activeInHierarchy);
		Assert.True(popup.dialogLose.activeInHierarchy && popup.shopDiscountPopup.activeInHierarchy);
		Assert.True(Contance.GAME_LOSE);
	}

	[Fact]
	public void NextAfterAWinRecordsTheLevelAndLoadsTheNextOne()
	{
		PopupGame popup = PopupTests.Open();
		// Winning level 3 with hlevel 1 saves hlevel 3 and moves to level 4; with no FBID set,
		// nothing is sent to the player-data server.
		PlayerPrefs.SetInt("hlevel", 1);
		Contance.NUMBER_LEVEL = 3;
		Contance.GAME_WIN = true;
		popup.Button_Next();
		Assert.Equal(3, PlayerPrefs.GetInt("hlevel"));
		Assert.Equal("GamePlay", Application.levelAsked);
		Assert.Equal(4, Contance.NUMBER_LEVEL);
		Assert.Empty(PlayerDataServer.players);
	}

	/// <summary>
	/// Replay, Yes and Reset request the GamePlay scene; Home, No and Menu request MapLevel.
	/// </summary>
	[Theory]
	[InlineData("Button_Replay", "GamePlay")]
	[InlineData("Button_Yes", "GamePlay")]
	[InlineData("Button_Reset", "GamePlay")]
	[InlineData("Button_Home", "MapLevel")]
	[InlineData("Button_No", "MapLevel")]
	[InlineData("Button_Menu", "MapLevel")]
	public void LeavingAfterAWinRecordsTheLevelAndSendsItWhenSignedIn(string button, string scene)
	{
		PopupGame popup = PopupTests.Open();
		// With FBID set, the coins and hlevel are expected on the player-data server under "fb-1".
		PlayerPrefs.SetString("FBID", "fb-1");
		PlayerPrefs.SetInt("coins", 35);
		Contance.NUMBER_LEVEL = 3;
		Contance.GAME_WIN = true;
		typeof(PopupGame).GetMethod(button).Invoke(popup, null);
		Assert.Equal(3, PlayerPrefs.GetInt("hlevel"));
		Assert.Equal("35", PlayerDataServer.players["fb-1"]["coins"]);
		Assert.Equal("3", PlayerDataServer.players["fb-1"]["hlevel"]);
		Assert.Equal(scene, Application.levelAsked);
		Assert.False(Contance.GAME_WIN);
	}

	[Fact]
	public void TheLevelIsRecordedOnlyAfterAWinBeyondTheSavedOne()
	{
		PopupGame popup = PopupTests.Open();
		Contance.NUMBER_LEVEL = 3;
		// Without a win, hlevel stays 0; after a win at level 3, a saved 5 is kept because 3 is
		// not beyond it.
		popup.Button_Menu();
		Assert.Equal(0, PlayerPrefs.GetInt("hlevel"));
		PlayerPrefs.SetInt("hlevel", 5);
		Contance.GAME_WIN = true;
		popup.Button_Menu();
		Assert.Equal(5, PlayerPrefs.GetInt("hlevel"));
	}

	[Fact]
	public void SoundGoesOffAfterAFifthOfASecondAndMusicAtOnce()
	{
		PopupGame popup = PopupTests.Open();
		popup.tgSound.isOn = false;
		popup.Toggle_Sound();
		// 0.1 s (5 frames) is before the sound mutes; 0.3 s in total is past it. Turning the sound
		// back on unmutes at once.
		Engine.Run(0.1f);
		Assert.False(SoundController.sound.audioSource.mute);
		Engine.Run(0.2f);
		Assert.True(SoundController.sound.audioSource.mute);
		Assert.Equal("OFF", PlayerPrefs.GetString("SOUND"));
		popup.tgSound.isOn = true;
		popup.Toggle_Sound();
		Assert.False(SoundController.sound.audioSource.mute);
		Assert.Equal("ON", PlayerPrefs.GetString("SOUND"));
		popup.tgMusic.isOn = false;
		popup.Toggle_Music();
		Assert.True(MusicController.music.audioSource.mute);
		Assert.Equal("OFF", PlayerPrefs.GetString("MUSIC"));
		popup.tgMusic.isOn = true;
		popup.Toggle_Music();
		Assert.False(MusicController.music.audioSource.mute);
		Assert.Equal("ON", PlayerPrefs.GetString("MUSIC"));
	}
}
