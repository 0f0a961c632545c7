/*
 * Builds the popup scene in code, then reads console lines as commands until input ends, running
 * one frame after each and printing what a player would see. BuildScene fills each UI field of
 * PopupGame by reflection and wires the controllers. Every holder object starts inactive, so no
 * Awake runs until everything is assigned. The controllers set static instances in Awake, and
 * later code (the popup, Show, the tests) reads those statics, so BuildScene must finish before
 * any of them runs.
 */
using System;
using System.Globalization;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Does the Unity host's part: builds the popup scene in code, runs frames and turns typed lines
/// into key presses and clicks.
/// </summary>
public class Program
{
	/// <summary>
	/// Builds the scene as the scene file would: an object for each field of the popup (dialogs,
	/// panels and stars inactive) and one for each of the game's controllers, all set active once wired.
	/// </summary>
	public static PopupGame BuildScene()
	{
		// The popup object stays inactive so that its Awake and OnEnable wait until every field
		// below is filled.
		GameObject popupObject = Program.Inactive("PopupGame");
		PopupGame popup = popupObject.AddComponent<PopupGame>();
		// DeclaredOnly limits this to fields PopupGame declares itself; inherited public fields
		// are neither filled here nor printed by Show.
		foreach (FieldInfo field in typeof(PopupGame).GetFields(BindingFlags.Public | BindingFlags.Instance | BindingFlags.DeclaredOnly))
		{
			if (field.FieldType == typeof(GameObject))
			{
				GameObject item = Program.Inactive(field.Name);
				// Dialogs start at y=11, the spot CoinController.MoveUp slides to; every other
				// object starts at 0.
				item.position = new Vector3(0f, field.Name.StartsWith("dialog") ? 11f : 0f, 0f);
				field.SetValue(popup, item);
			}
			else if (field.FieldType == typeof(Text) || field.FieldType == typeof(Toggle) || field.FieldType == typeof(Button))
			{
				// Each UI component gets its own new, active GameObject, so Button visibility can
				// later be read from that object.
				field.SetValue(popup, new GameObject(field.Name).AddComponent(field.FieldType));
			}
		}
		// coinPanle and bg_2 were filled by the loop above, so the loop must come first or these
		// would be null.
		popup.coinController = popup.coinPanle.AddComponent<CoinController>();
		popup.bg2Controller = popup.bg_2.AddComponent<Bg2Controller>();
		// The audio source and clips are assigned before activation, since Awake publishes this
		// instance for other code to call through.
		SoundController sound = Program.Inactive("SoundController").AddComponent<SoundController>();
		sound.audioSource = sound.gameObject.AddComponent<AudioSource>();
		sound.click = new AudioClip("click");
		sound.winStar = new AudioClip("win star");
		MusicController music = Program.Inactive("MusicController").AddComponent<MusicController>();
		music.audioSource = music.gameObject.AddComponent<AudioSource>();
		DataManager data = Program.Inactive("DataManager").AddComponent<DataManager>();
		AdsControl ads = Program.Inactive("AdsControl").AddComponent<AdsControl>();
		MapController map = Program.Inactive("MapController").AddComponent<MapController>();
		GamePlayController game = Program.Inactive("GamePlayController").AddComponent<GamePlayController>();
		game.mapController = map;
		game.popupGame = popup;
		game.textMove = new GameObject("textMove").AddComponent<Text>();
		game.isReceivingInput = true;
		// Shows the current GameManager.MOVE, so textMove reads "0" on a fresh run.
		game.UpdateMoveDisplay();
		// The popup is activated last, so every controller's static instance is set by the time
		// the popup's own Awake and OnEnable run.
		foreach (Component holder in new Component[] { sound, music, data, ads, map, game, popup })
		{
			holder.gameObject.SetActive(true);
		}
		return popup;
	}
	/// <summary>
	/// A new GameObject starts active, and AddComponent on an active object awakes the component at
	/// once, so it is deactivated before anything is added.
	/// </summary>
	private static GameObject Inactive(string name)
	{
		GameObject item = new GameObject(name);
		item.SetActive(false);
		return item;
	}
	public static void Main()
	{
		PopupGame popup = Program.BuildScene();
		// The first frame runs Start on each active behaviour.
		Engine.Frame();
		Program.Show(popup);
		string line;
		while ((line = Console.ReadLine()) != null)
		{
			// A line made only of spaces is skipped without echo or frame.
			string[] words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
			if (words.Length == 0)
			{
				continue;
			}
			Console.WriteLine("> " + line);
			Program.Command(popup, words);
			// Exactly one frame follows each command, so a key queued by "key" is down during that
			// frame only.
			Engine.Frame();
			Program.Show(popup);
		}
	}
	private static void Command(PopupGame popup, string[] words)
	{
		// Every command except bare method names reads words[1] (and "pref" and "set" read
		// words[2]), so a missing argument throws IndexOutOfRangeException.
		switch (words[0])
		{
		case "key":
			// Parsing is case-sensitive, and Escape is the only KeyCode defined.
			Engine.Press(Enum.Parse<KeyCode>(words[1]));
			break;
		case "wait":
			// The time becomes whole frames: "wait 0.3" gives 0.3 / 0.02 = 15 frames, plus the
			// frame after the command.
			Engine.Run(float.Parse(words[1], CultureInfo.InvariantCulture));
			break;
		case "pref":
			int number;
			// The stored type matters because GetInt reads a string-stored key as 0: "pref coins
			// 35" stores an int, "pref SOUND ON" a string.
			if (int.TryParse(words[2], out number))
			{
				PlayerPrefs.SetInt(words[1], number);
			}
			else
			{
				PlayerPrefs.SetString(words[1], words[2]);
			}
			break;
		case "set":
			// For example "set Contance.SCORE 2500" finds type Contance in PopupGame's assembly
			// and sets its field. SetValue with a null target works only on static fields, and the
			// value is converted to the field's type with the invariant culture.
			string[] names = words[1].Split('.');
			FieldInfo field = typeof(PopupGame).Assembly.GetType(names[0]).GetField(names[1]);
			field.SetValue(null, Convert.ChangeType(words[2], field.FieldType, CultureInfo.InvariantCulture));
			break;
		// Activating a GameObject field awakes its components the first time and calls OnEnable on
		// them.
		case "open":
			((GameObject)typeof(PopupGame).GetField(words[1]).GetValue(popup)).SetActive(true);
			break;
		case "sound":
			// Any word other than "on" turns the toggle off; then the handler runs as a click
			// would.
			popup.tgSound.isOn = words[1] == "on";
			popup.Toggle_Sound();
			break;
		case "music":
			popup.tgMusic.isOn = words[1] == "on";
			popup.Toggle_Music();
			break;
		default:
			// Matches a public method with no parameters by exact name, so "Win" calls
			// popup.Win().
			MethodInfo method = typeof(PopupGame).GetMethod(words[0], Type.EmptyTypes);
			if (method == null)
			{
				Console.WriteLine("unknown command: " + words[0]);
			}
			else
			{
				// An exception thrown inside the method arrives wrapped in
				// TargetInvocationException.
				method.Invoke(popup, null);
			}
			break;
		}
	}
	/// <summary>
	/// Prints what a player would see, and the saved values.
	/// </summary>
	private static void Show(PopupGame popup)
	{
		string objects = "";
		string texts = "";
		string controls = "";
		foreach (FieldInfo field in typeof(PopupGame).GetFields(BindingFlags.Public | BindingFlags.Instance | BindingFlags.DeclaredOnly))
		{
			object value = field.GetValue(popup);
			if (value is GameObject)
			{
				GameObject item = (GameObject)value;
				// Star objects print only on/off; others add y, formatted like "11" or "5.5".
				objects += " " + field.Name + (item.activeInHierarchy ? " on" : " off") + (field.Name.StartsWith("star") ? "" : " y=" + item.position.y.ToString("0.##", CultureInfo.InvariantCulture));
			}
			else if (value is Text)
			{
				texts += " " + field.Name + "=\"" + ((Text)value).text + "\"";
			}
			else if (value is Toggle)
			{
				controls += " " + field.Name + (((Toggle)value).isOn ? " on" : " off");
			}
			else if (value is Button)
			{
				controls += " " + field.Name + (((Button)value).gameObject.activeInHierarchy ? " shown" : " hidden");
			}
		}
		// The level is read once so the BestScore and NumberStar keys match the printed level,
		// e.g. level 3 gives "BestScore3".
		string level = Contance.NUMBER_LEVEL.ToString();
		Console.WriteLine("  objects:" + objects);
		Console.WriteLine("  texts:" + texts + " textMove=\"" + GamePlayController.gamePlayController.textMove.text + "\" | moves left " + GameManager.MOVE);
		Console.WriteLine("  controls:" + controls + " | muted: sound " + SoundController.sound.audioSource.mute + " music " + MusicController.music.audioSource.mute + " | timeScale " + Time.timeScale + " | PAUSE " + Contance.GAME_PAUSE + " WIN " + Contance.GAME_WIN + " LOSE " + Contance.GAME_LOSE + " | level " + level + " | scene " + Application.levelAsked);
		// Missing keys print as 0 or an empty string.
		Console.WriteLine("  saved: coins " + PlayerPrefs.GetInt("coins") + " hlevel " + PlayerPrefs.GetInt("hlevel") + " SOUND " + PlayerPrefs.GetString("SOUND") + " MUSIC " + PlayerPrefs.GetString("MUSIC") + " BestScore" + level + " " + PlayerPrefs.GetInt("BestScore" + level) + " NumberStar" + level + " " + PlayerPrefs.GetInt("NumberStar" + level));
	}
}
