/*
 * Declares plain data holders for level setup and a MonoBehaviour that runs the in-game pause,
 * win, lose and buy-moves popups. Each popup is shown by activating panelPopup and its dialog,
 * then sliding the dialog to the origin with iTween; closing slides it off screen, and a named
 * completion callback hides it. Game state is shared through static flags and values on Contance
 * and through PlayerPrefs keys such as "coins", "hlevel", "SOUND", "MUSIC" and the per-level
 * "NumberStar" and "BestScore" keys. Each scene-leaving button saves progress when the level was
 * won, then calls Reset before loading a scene.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Plain container with public fields and no behavior in this file; the constructor leaves the
/// three lists null until they are assigned.
/// </summary>
public class P_Object_18
{
	public int row;
	public int column;
	public string type;
	public List<P_ForcedSpawnQueue> listForcedSpawn;
	public List<P_SpawnTable> listSpawnTable;
	public List<P_Color> listColor;
	public P_Object_18()
	{
	}
}

/// <summary>
/// Pair of strings exposed through pass-through properties with no validation.
/// </summary>
public class P_ForcedSpawnQueue
{
	private string type_ForcedSpawnQueue;
	private string value_ForcedSpawnQueue;
	public P_ForcedSpawnQueue()
	{
	}

	public string Type_ForcedSpawnQueue {
		get {
			return this.type_ForcedSpawnQueue;
		}
		set {
			this.type_ForcedSpawnQueue = value;
		}
	}

	public string Value_ForcedSpawnQueue {
		get {
			return this.value_ForcedSpawnQueue;
		}
		set {
			this.value_ForcedSpawnQueue = value;
		}
	}
}
	
/// <summary>
/// Holds a string type, a float value and an int Data, each stored and returned unchanged by its
/// property.
/// </summary>
public class P_SpawnTable
{
	private string type_SpawnTable;
	private float value_SpawnTable;
	private int data;
	public P_SpawnTable()
	{
	}

	public string Type_SpawnTable {
		get {
			return this.type_SpawnTable;
		}
		set {
			this.type_SpawnTable = value;
		}
	}

	public float Value_SpawnTable {
		get {
			return this.value_SpawnTable;
		}
		set {
			this.value_SpawnTable = value;
		}
	}

	public int Data {
		get {
			return this.data;
		}
		set {
			this.data = value;
		}
	}
}

/// <summary>
/// Pairs a color name with a float; being a struct, each assignment copies both fields.
/// </summary>
public struct P_Color
{
	public string color;
	public float value;
	public P_Color(string color, float value)
	{
		this.color = color;
		this.value = value;
	}
}

/// <summary>
/// The constructor copies its seven arguments, in parameter order, into the matching fields ending
/// in _B.
/// </summary>
public struct P_BossScripts
{
	public int quantity_B;
	public int data_B;
	public string object_type_B;
	public int delay_B;
	public string type_B;
	public int spawn_time_B;
	public string color_B;
	public P_BossScripts(int quantity, int data, string object_type, int delay, string type, int spawn_time, string color)
	{
		this.quantity_B = quantity;
		this.data_B = data;
		this.object_type_B = object_type;
		this.delay_B = delay;
		this.type_B = type;
		this.spawn_time_B = spawn_time;
		this.color_B = color;
	}
}

public class PopupGame : MonoBehaviour
{
	/// <summary>
	/// Shared backdrop turned on with every dialog; FinishMove turns it off again after a dialog
	/// slides away.
	/// </summary>
	public GameObject panelPopup;
	public GameObject dialogPause;
	public GameObject dialogWin;
	public GameObject dialogLose;
	public GameObject dialogBuyMove;
	public Toggle tgSound;
	public Toggle tgMusic;
	public Text coint;
	/// <summary>
	/// Static, so other scripts can read it without an instance; CheckTitleAndScore sets it on
	/// every win.
	/// </summary>
	public static bool isNewBest;
	public Text textCoins_dialogBuyMove;
	public Button dialogBuyMoveBT;
	public Button getFreeCoinsBT;
	public Button buyCoinsBT;
	public Text content_dialogBuyMove;
	public GameObject shopDiscountPopup;
	public GameObject coinPanle;
	public GameObject bg_2;
	public CoinController coinController;
	public Bg2Controller bg2Controller;
	public GameObject star1;
	public GameObject star2;
	public GameObject star3;
	public Text title;
	public Text score;
	public Text bestScore;
	/// <summary>
	/// Reset runs first so a freshly loaded scene starts unpaused at normal time scale, then the
	/// toggles are synced to the saved settings.
	/// </summary>
	private void Start()
	{
		this.Reset();
		this.HandleAudio();
	}
	private void OnEnable()
	{
		// Refreshes the coin label every time the object is enabled; PlayerPrefs.GetInt returns 0
		// when "coins" has never been saved.
		this.coint.text = PlayerPrefs.GetInt("coins").ToString();
	}
	/// <summary>
	/// A toggle is on only when its key holds exactly "ON"; any other value or a missing key leaves
	/// it off.
	/// </summary>
	private void HandleAudio()
	{
		if (PlayerPrefs.GetString("MUSIC").Equals("ON"))
		{
			this.tgMusic.isOn = true;
		}
		else
		{
			this.tgMusic.isOn = false;
		}
		if (PlayerPrefs.GetString("SOUND").Equals("ON"))
		{
			this.tgSound.isOn = true;
		}
		else
		{
			this.tgSound.isOn = false;
		}
	}
	private void Update()
	{
		// Escape does nothing once a win or loss is flagged; otherwise it pauses, or resumes if
		// already paused.
		if (Input.GetKeyDown(KeyCode.Escape) && !Contance.GAME_WIN && !Contance.GAME_LOSE)
		{
			if (!Contance.GAME_PAUSE)
			{
				// Any open coin panel or bg_2 is closed first, so the pause dialog is the only
				// overlay left open.
				if(this.coinPanle.activeInHierarchy){
					this.coinController.MoveUp();
				}
				if(this.bg_2.activeInHierarchy){
					this.bg2Controller.CloseButton(true);
				}
				this.ButtonPause();
			}
			else
			{
				this.Button_Continue();
			}
		}
	}
	/// <summary>
	/// GAME_PAUSE is set at once so the next Escape resumes, but time stops only when the slide-in
	/// completes and iTween calls TimeScalePause.
	/// </summary>
	public void ButtonPause()
	{
		SoundController.sound.Click();
		Contance.GAME_PAUSE = true;
		this.panelPopup.SetActive(true);
		this.dialogPause.SetActive(true);
		iTween.MoveTo(this.dialogPause,iTween.Hash(new object[]{"position",new Vector3(0f,0f,0f),"time",0.25f,"easetype",iTween.EaseType.easeOutBack,"oncomplete","TimeScalePause","oncompletetarget",base.gameObject}));
	}
	/// <summary>
	/// Called by name through iTween's oncomplete on this gameObject, so renaming it breaks the
	/// callback string.
	/// </summary>
	public void TimeScalePause()
	{	
		Time.timeScale = 0f;
	}
	/// <summary>
	/// Forwards to the map controller and changes no popup.
	/// </summary>
	public void HandleNoMoreMove() {
		GamePlayController.gamePlayController.mapController.NoMoreMove();
	}

	/// <summary>
	/// The title and score texts are filled before the slide starts; an interstitial is shown and
	/// then a new one is requested.
	/// </summary>
	public void Win()
	{
		DataManager.instance.isShow = true;
		DataManager.instance.timeShow ++;
		this.panelPopup.SetActive(true);
		this.dialogWin.SetActive(true);
		this.CheckTitleAndScore();
		iTween.MoveTo(this.dialogWin,iTween.Hash(new object[]{"position",new Vector3(0f,0f,0f),"time",0.55f,"easetype",iTween.EaseType.easeOutBounce}));
		this.CheckStars();
		AdmobSetting.instance.showinterstitial();
		AdmobSetting.instance.reqestInterstitial();
	}

	/// <summary>
	/// Only the highest threshold reached applies. With SCORES {100, 200, 300} and SCORE 250, the
	/// middle branch shows stars 1 and 2 at 1 s and 1.5 s, raises the saved star count to 2 only if
	/// it was lower, and grants a reward of 15. Three stars are written unconditionally, since no
	/// count exceeds 3. A score below SCORES[0] shows no stars and grants nothing.
	/// </summary>
	private void CheckStars()
	{
		if (Contance.SCORE >= Contance.SCORES[2])
		{
			base.StartCoroutine(this.EffectStars(this.star1, 1f));
			base.StartCoroutine(this.EffectStars(this.star2, 1.5f));
			base.StartCoroutine(this.EffectStars(this.star3, 2f));			
			PlayerPrefs.SetInt("NumberStar" + Contance.NUMBER_LEVEL.ToString(), 3);
			AdsControl.instance.addCoins.AddReward(true,20);
		}
		else
		{
			if (Contance.SCORE >= Contance.SCORES[1])
			{
				base.StartCoroutine(this.EffectStars(this.star1, 1f));
				base.StartCoroutine(this.EffectStars(this.star2, 1.5f));
				if (PlayerPrefs.GetInt("NumberStar" + Contance.NUMBER_LEVEL.ToString()) < 2)
				{
					PlayerPrefs.SetInt("NumberStar" + Contance.NUMBER_LEVEL.ToString(), 2);
				}
				AdsControl.instance.addCoins.AddReward(true,15);
			}
			else
			{
				if (Contance.SCORE >= Contance.SCORES[0])
				{
					base.StartCoroutine(this.EffectStars(this.star1, 1f));
					if (PlayerPrefs.GetInt("NumberStar" + Contance.NUMBER_LEVEL.ToString()) < 1)
					{
						PlayerPrefs.SetInt("NumberStar" + Contance.NUMBER_LEVEL.ToString(), 1);
					}	
					AdsControl.instance.addCoins.AddReward(true,10);
				}
			}
		}
	}
	/// <summary>
	/// The delay is counted in scaled time, which runs normally here because Win does not change
	/// Time.timeScale.
	/// </summary>
	private IEnumerator EffectStars(GameObject star,float delay)
	{
		yield return new WaitForSeconds(delay);
		star.SetActive(true);
		SoundController.sound.WinStarSoundPlay();
	}
	/// <summary>
	/// Only a strictly higher score counts as a new best; an equal score leaves isNewBest false. A
	/// new best is saved at once.
	/// </summary>
	private void CheckTitleAndScore()
	{
		this.title.text = Contance.TITLE;
		if (Contance.SCORE > PlayerPrefs.GetInt("BestScore" + Contance.NUMBER_LEVEL.ToString()))
		{
			PlayerPrefs.SetInt("BestScore" + Contance.NUMBER_LEVEL.ToString(), Contance.SCORE);
			PlayerPrefs.Save();
			PopupGame.isNewBest = true;
		}
		else
		{
			PopupGame.isNewBest = false;
		}
		this.score.text = "Your score: " + Contance.SCORE.ToString();
		// The best score is read back after the possible update, so a new best is shown
		// immediately.
		this.bestScore.text = "Best your score: " + PlayerPrefs.GetInt("BestScore" + Contance.NUMBER_LEVEL.ToString());

	}

	/// <summary>
	/// Offers extra moves before the loss; _Coins picks the buttons and message before the dialog
	/// slides in.
	/// </summary>
	public void BeforeLose()
	{
		this.panelPopup.SetActive(true);
		this.dialogBuyMove.SetActive(true);
		this._Coins();
		this.textCoins_dialogBuyMove.text = string.Empty + PlayerPrefs.GetInt("coins");
		iTween.MoveTo(this.dialogBuyMove,iTween.Hash(new object[]{"position",new Vector3(0f,0f,0f),"time",0.55f,"easetype",iTween.EaseType.easeOutBounce}));
	}
	/// <summary>
	/// The 20-coin threshold matches the cost charged in Button_Yes_BuyMove. With 19 coins, the buy
	/// button is hidden and the free-coins and buy-coins buttons are shown instead.
	/// </summary>
	public void _Coins() {
		if (PlayerPrefs.GetInt("coins") >= 20)
		{
			this.dialogBuyMoveBT.gameObject.SetActive(true);
			this.getFreeCoinsBT.gameObject.SetActive(false);
			this.content_dialogBuyMove.text = "Buy 5 moves for 20 coins";
			this.buyCoinsBT.gameObject.SetActive(false);
		}
		else
		{
			this.dialogBuyMoveBT.gameObject.SetActive(false);
			this.getFreeCoinsBT.gameObject.SetActive(true);
			this.content_dialogBuyMove.text = "You don't have enough coins.";
			this.buyCoinsBT.gameObject.SetActive(true);
		}
	}

	/// <summary>
	/// Same reveal as Win without scoring, and it also activates shopDiscountPopup.
	/// </summary>
	public void Lose()
	{
		DataManager.instance.isShow = true;
		DataManager.instance.timeShow ++;
		this.panelPopup.SetActive(true);
		this.dialogLose.SetActive(true);
		iTween.MoveTo(this.dialogLose,iTween.Hash(new object[]{"position",new Vector3(0f,0f,0f),"time",0.55f,"easetype",iTween.EaseType.easeOutBounce}));
		this.shopDiscountPopup.SetActive(true);
		AdmobSetting.instance.showinterstitial();
		AdmobSetting.instance.reqestInterstitial();
		
	}
	/// <summary>
	/// Time scale is restored before the slide, so iTween can advance the dialog to y = 11, where
	/// FinishMove hides the backdrop.
	/// </summary>
	public void Button_Continue()
	{
		SoundController.sound.Click();
		Time.timeScale = 1f;
		Contance.GAME_PAUSE = false;
		iTween.MoveTo(this.dialogPause,iTween.Hash(new object[]{"position",new Vector3(0f,11f,0f),"time",0.25f,"easetype",iTween.EaseType.linear,"oncomplete","FinishMove","oncompletetarget",base.gameObject}));
	}
	/// <summary>
	/// Like the other scene-leaving buttons: pushes coins when an "FBID" key exists, records
	/// progress if the level was won, then calls Reset and reloads the current scene by index.
	/// </summary>
	public void Button_Replay()
	{
		SoundController.sound.Click();
		if(PlayerPrefs.HasKey("FBID"))
		{
			DataManager.instance.updateDataPlayer("coins",PlayerPrefs.GetInt("coins").ToString());
		}
		if (Contance.GAME_WIN)
		{
			// "hlevel" only ever rises: finishing level 5 with hlevel 4 stores 5, while replaying
			// level 3 later leaves 5 in place.
			if (Contance.NUMBER_LEVEL > PlayerPrefs.GetInt("hlevel"))
			{
				Debug.Log("hlevel...game win" + PlayerPrefs.GetInt("hlevel"));
				PlayerPrefs.SetInt("hlevel", Contance.NUMBER_LEVEL);
				if(PlayerPrefs.HasKey("FBID"))
				{
					DataManager.instance.updateDataPlayer("hlevel",Contance.NUMBER_LEVEL.ToString());
				}
				PlayerPrefs.Save();
			}

		}
		this.Reset();
		Application.LoadLevel(Application.loadedLevel);
	}
	/// <summary>
	/// Same saving sequence as Button_Replay, but loads "MapLevel".
	/// </summary>
	public void Button_Home()
	{
		SoundController.sound.Click();
		if(PlayerPrefs.HasKey("FBID"))
		{
			DataManager.instance.updateDataPlayer("coins",PlayerPrefs.GetInt("coins").ToString());
		}
		if (Contance.GAME_WIN)
		{
			if (Contance.NUMBER_LEVEL > PlayerPrefs.GetInt("hlevel"))
			{
				Debug.Log("hlevel...game win" + PlayerPrefs.GetInt("hlevel"));
				PlayerPrefs.SetInt("hlevel", Contance.NUMBER_LEVEL);
				if(PlayerPrefs.HasKey("FBID"))
				{
					DataManager.instance.updateDataPlayer("hlevel",Contance.NUMBER_LEVEL.ToString());
				}
				PlayerPrefs.Save();
			}

		}
		this.Reset();
		Application.LoadLevel("MapLevel");
	}
	public void FinishMove()
	{
		this.panelPopup.SetActive(false);
	}
	/// <summary>
	/// Same saving sequence, then reloads the current scene.
	/// </summary>
	public void Button_Yes()
	{
		SoundController.sound.Click();
		if(PlayerPrefs.HasKey("FBID"))
		{
			DataManager.instance.updateDataPlayer("coins",PlayerPrefs.GetInt("coins").ToString());
		}
		if (Contance.GAME_WIN)
		{
			if (Contance.NUMBER_LEVEL > PlayerPrefs.GetInt("hlevel"))
			{
				Debug.Log("hlevel...game win" + PlayerPrefs.GetInt("hlevel"));
				PlayerPrefs.SetInt("hlevel", Contance.NUMBER_LEVEL);
				if(PlayerPrefs.HasKey("FBID"))
				{
					DataManager.instance.updateDataPlayer("hlevel",Contance.NUMBER_LEVEL.ToString());
				}
				PlayerPrefs.Save();
			}
		}
		this.Reset();
		Application.LoadLevel(Application.loadedLevel);
	}
	/// <summary>
	/// Same saving sequence, then loads "MapLevel".
	/// </summary>
	public void Button_No()
	{
		SoundController.sound.Click();
		if(PlayerPrefs.HasKey("FBID"))
		{
			DataManager.instance.updateDataPlayer("coins",PlayerPrefs.GetInt("coins").ToString());
		}
		if (Contance.GAME_WIN)
		{
			if (Contance.NUMBER_LEVEL > PlayerPrefs.GetInt("hlevel"))
			{
				Debug.Log("hlevel...game win" + PlayerPrefs.GetInt("hlevel"));
				PlayerPrefs.SetInt("hlevel", Contance.NUMBER_LEVEL);
				if(PlayerPrefs.HasKey("FBID"))
				{
					DataManager.instance.updateDataPlayer("hlevel",Contance.NUMBER_LEVEL.ToString());
				}
				PlayerPrefs.Save();
			}
		}
		this.Reset();
		Application.LoadLevel("MapLevel");
	}
	/// <summary>
	/// Same saving sequence, then reloads the current scene.
	/// </summary>
	public void Button_Reset()
	{
		SoundController.sound.Click();
		if(PlayerPrefs.HasKey("FBID"))
		{
			DataManager.instance.updateDataPlayer("coins",PlayerPrefs.GetInt("coins").ToString());
		}
		if (Contance.GAME_WIN)
		{
			if (Contance.NUMBER_LEVEL > PlayerPrefs.GetInt("hlevel"))
			{
				Debug.Log("hlevel...game win" + PlayerPrefs.GetInt("hlevel"));
				PlayerPrefs.SetInt("hlevel", Contance.NUMBER_LEVEL);
				if(PlayerPrefs.HasKey("FBID"))
				{
					DataManager.instance.updateDataPlayer("hlevel",Contance.NUMBER_LEVEL.ToString());
				}
				PlayerPrefs.Save();
			}
		}
		this.Reset();
		Application.LoadLevel(Application.loadedLevel);
	}
	public void Button_Next()
	{
		SoundController.sound.Click();
		if(PlayerPrefs.HasKey("FBID"))
		{
			DataManager.instance.updateDataPlayer("coins",PlayerPrefs.GetInt("coins").ToString());
		}
		if (Contance.GAME_WIN)
		{
			if (Contance.NUMBER_LEVEL > PlayerPrefs.GetInt("hlevel"))
			{
				Debug.Log("hlevel...game win" + PlayerPrefs.GetInt("hlevel"));
				PlayerPrefs.SetInt("hlevel", Contance.NUMBER_LEVEL);
				if(PlayerPrefs.HasKey("FBID"))
				{
					DataManager.instance.updateDataPlayer("hlevel",Contance.NUMBER_LEVEL.ToString());
				}
				PlayerPrefs.Save();
			}
		}
		Time.timeScale = 1f;
		this.Reset();
		// Incremented only after "hlevel" is saved, so the record holds the finished level and
		// GamePlay then opens the next one.
		Contance.NUMBER_LEVEL++;
		Application.LoadLevel("GamePlay");
	}
	/// <summary>
	/// Same saving sequence, then loads "MapLevel".
	/// </summary>
	public void Button_Menu()
	{
		SoundController.sound.Click();
		if(PlayerPrefs.HasKey("FBID"))
		{
			DataManager.instance.updateDataPlayer("coins",PlayerPrefs.GetInt("coins").ToString());
		}
		if (Contance.GAME_WIN)
		{
			if (Contance.NUMBER_LEVEL > PlayerPrefs.GetInt("hlevel"))
			{
				Debug.Log("hlevel...game win" + PlayerPrefs.GetInt("hlevel"));
				PlayerPrefs.SetInt("hlevel", Contance.NUMBER_LEVEL);
				if (PlayerPrefs.HasKey("FBID"))
				{
					DataManager.instance.updateDataPlayer("hlevel", Contance.NUMBER_LEVEL.ToString());
				}
				PlayerPrefs.Save();
			}
		}
		this.Reset();
		Application.LoadLevel("MapLevel");
	}
	/// <summary>
	/// Turning sound on applies at once; turning it off waits 0.2 s in waitClick before muting and
	/// saving "OFF".
	/// </summary>
	public void Toggle_Sound()
	{
		if (this.tgSound.isOn)
		{
			PlayerPrefs.SetString("SOUND", "ON");
			SoundController.sound.SoundOn();
		}
		else
		{
			base.StartCoroutine(this.waitClick());
		}
	}
	/// <summary>
	/// WaitForSeconds uses scaled time, so while Time.timeScale is 0 the mute waits until time
	/// resumes.
	/// </summary>
	private IEnumerator waitClick()
	{
		yield return new WaitForSeconds(0.2f);
		SoundController.sound.SoundOff();
		PlayerPrefs.SetString("SOUND", "OFF");
		yield break;
	}
	/// <summary>
	/// The click plays before the music state changes, whichever way the toggle goes.
	/// </summary>
	public void Toggle_Music()
	{
		SoundController.sound.Click();
		if (this.tgMusic.isOn)
		{
			PlayerPrefs.SetString("MUSIC", "ON");
			MusicController.music.MusicOn();
		}
		else
		{
			PlayerPrefs.SetString("MUSIC", "OFF");
			MusicController.music.MusicOff();
		}
	}
	public void Button_Yes_Rate()
	{
	}
	public void Button_No_Rate()
	{
	}
	/// <summary>
	/// Does nothing below 20 coins. With 35 coins, 15 is saved, MOVE grows by 5, input is
	/// re-enabled, GAME_LOSE is cleared and the dialog slides down.
	/// </summary>
	public void Button_Yes_BuyMove()
	{
		int coins = PlayerPrefs.GetInt("coins");
		if (coins >= 20)
		{
			coins -= 20;
			PlayerPrefs.SetInt("coins", coins);
			PlayerPrefs.Save();
			GameManager.MOVE += 5;
			GamePlayController.gamePlayController.UpdateMoveDisplay();
			iTween.MoveTo(this.dialogBuyMove,iTween.Hash(new object[]{"position", new Vector3(0f, -11f, 0f),"time",0.55f,"easetype",iTween.EaseType.easeOutBounce,"oncomplete","FinishMove","oncompletetarget",base.gameObject}));
			GamePlayController.gamePlayController.isReceivingInput = true;
			// Shows the balance left after the charge.
			this.textCoins_dialogBuyMove.text = string.Empty + coins;
			Contance.GAME_LOSE = false;
			GamePlayController.gamePlayController.isShowBuyMove = true;
		}
	}
	/// <summary>
	/// Slides the dialog down and hides it when the slide ends; after 0.65 s, just past the 0.55 s
	/// slide, the game-state check coroutine starts on this behaviour.
	/// </summary>
	public void Button_Close_BuyMove()
	{
		iTween.MoveTo(this.dialogBuyMove,iTween.Hash(new object[]{"position", new Vector3(0f, -11f, 0f),"time",0.55f,"easetype",iTween.EaseType.easeOutBounce,"oncomplete","Hide_BuyMove","oncompletetarget",base.gameObject}));
		LeanTween.delayedCall(0.65f,delegate ()
		{
			base.StartCoroutine(GamePlayController.gamePlayController.CheckStateGame());
		});
	}
	
	/// <summary>
	/// Private, yet still reachable because iTween invokes oncomplete callbacks by name.
	/// </summary>
	private void Hide_BuyMove()
	{
		this.dialogBuyMove.SetActive(false);
	}
	/// <summary>
	/// Slides the dialog off screen but leaves it active and runs no callback.
	/// </summary>
	public void MoveDown_dialogBuyMove()
	{
		iTween.MoveTo(this.dialogBuyMove,iTween.Hash(new object[]{"position", new Vector3(0f, -11f, 0f),"time",0.55f,"easetype",iTween.EaseType.easeOutBounce}));
	}
	/// <summary>
	/// Clears all three game-state flags and restores normal time; it runs in Start and before each
	/// scene load.
	/// </summary>
	private void Reset()
	{
		Time.timeScale = 1f;
		Contance.GAME_LOSE = false;
		Contance.GAME_PAUSE = false;
		Contance.GAME_WIN = false;
		DataManager.instance.isGamePlay = true;
	}
}
