// Does the engine's part for the main menu scene: builds its objects, sends them Awake, Start and one frame,
// then sends each button named on the command line to the menu object, a frame after each.
using System;
using UnityEngine;
using UnityEngine.UI;

class Example
{
	/// <summary>
	/// Only these arguments reach the menu; each is sent as a message, and SendMessage does nothing
	/// if no script on the menu object has a method of that name.
	/// </summary>
	static readonly string[] buttons = { "Play", "PlayPianoModes", "ClassicPiano", "ModernPiano", "StudioPiano", "clickGift", "MoreApps", "exit", "onChangeLangClick" };

	static GameObject[] scene;
	static MenuHandler menu;
	static Text title;
	static TextMesh label;
	static Image flag;

	static void Main(string[] args)
	{
		// Set before any frame, so every getReward query to the activity answers true from the
		// start.
		AndroidJavaObject.answers["getReward"] = true;
		menu = new GameObject().AddComponent<MenuHandler>();
		menu.gameObject.AddComponent<ButtonClick>();
		menu.menuPanel = new GameObject();
		menu.piaonModes = new GameObject();
		// Hidden at start, so frames show it off until a button opens the piano modes.
		menu.piaonModes.SetActive(false);
		menu.gift = new GameObject();
		menu.suo = new GameObject();
		title = new GameObject().AddComponent<Text>();
		title.gameObject.AddComponent<LocalizationText>().key = "play";
		label = new GameObject().AddComponent<TextMesh>();
		label.gameObject.AddComponent<LocalizationText>().key = "studio";
		flag = new GameObject().AddComponent<Image>();
		LocalizationImage flagImage = flag.gameObject.AddComponent<LocalizationImage>();
		flagImage.zh = new Sprite { name = "zh" };
		flagImage.en = new Sprite { name = "en" };
		// Only the objects listed here receive Awake, Start and Update, and they receive them in
		// this order.
		scene = new[] { menu.gameObject, menu.menuPanel, menu.piaonModes, menu.gift, menu.suo, title.gameObject, label.gameObject, flag.gameObject };

		// Awake reaches every object before any Start, as it does in the engine.
		Send("Awake");
		Send("Start");
		Frame();
		foreach (string arg in args) {
			if (Array.IndexOf(buttons, arg) < 0) {
				Console.WriteLine(arg + " is not a button");
				continue;
			}
			Console.WriteLine("> " + arg);
			menu.gameObject.SendMessage(arg);
			Frame();
		}
	}

	static void Send(string methodName)
	{
		foreach (GameObject gameObject in scene)
			gameObject.SendMessage(methodName);
	}

	/// <summary>
	/// Each printed line shows the state after that frame's Update; flag prints empty while no
	/// sprite is set.
	/// </summary>
	static void Frame()
	{
		Send("Update");
		Console.WriteLine("lang=" + LocalizationManager.GetInstance.language + " title=" + Shown(title.text) + " label=" + Shown(label.text)
			+ " flag=" + flag.sprite?.name + " menuPanel=" + menu.menuPanel.activeSelf + " piaonModes=" + menu.piaonModes.activeSelf
			+ " gift=" + menu.gift.activeSelf + " suo=" + menu.suo.activeSelf + " level=" + Application.loadedLevel + " isClassic=" + MenuHandler.isClassic);
	}

	/// <summary>
	/// Quotes the text and writes each line break as backslash-n, so "Studio\nPiano" stays on one
	/// output line.
	/// </summary>
	static string Shown(string text) { return "\"" + text.Replace("\n", "\\n") + "\""; }
}
