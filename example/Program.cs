// The host: it does the engine's part that the scripts can't. It loads "Main Screen", then reads typed
// commands from standard input, one a line, until the input ends or the game quits.
using System;
using System.Linq;
using GoogleMobileAds;
using UnityEngine;
using UnityEngine.UI;

public static class Program
{
	static readonly Touch[] none = new Touch[0];

	public static void Main()
	{
		Scenes.Register();
		Engine.LoadScene("Main Screen");
		// The first frame is drawn before the player can touch anything.
		Engine.Frame(none);
		string line;
		while (!Engine.HasQuit && (line = Console.ReadLine()) != null)
			Command(line.Split(' ', StringSplitOptions.RemoveEmptyEntries));
	}

	static void Command(string[] words)
	{
		switch (words.FirstOrDefault())
		{
		case null:
			break;
		case "show":
			Show();
			break;
		case "frames":
			Frames(int.Parse(words[1]), none);
			break;
		case "hold":
			Frames(1, Finger(TouchPhase.Began, 0f, 0f));
			Frames(int.Parse(words[1]) - 1, Finger(TouchPhase.Stationary, 0f, 0f));
			Frames(1, Finger(TouchPhase.Ended, 0f, 0f));
			break;
		case "key":
			Frames(int.Parse(words[2]), none, Enum.Parse<KeyCode>(words[1]));
			break;
		case "touch":
			Frames(1, Finger(TouchPhase.Began, float.Parse(words[1]), float.Parse(words[2])));
			break;
		case "click":
			Click(words[1]);
			break;
		case "seed":
			UnityEngine.Random.InitState(int.Parse(words[1]));
			break;
		default:
			Console.WriteLine("unknown command: " + string.Join(" ", words));
			break;
		}
	}

	static Touch[] Finger(TouchPhase phase, float x, float y)
	{
		return new[] { new Touch { phase = phase, position = new Vector2(x, y) } };
	}

	static void Frames(int count, Touch[] touches, params KeyCode[] keys)
	{
		for (int i = 0; i < count && !Engine.HasQuit; i++)
			Engine.Frame(touches, keys);
	}

	/// <summary>
	/// Presses a button as the scene wires it, in one frame.
	/// </summary>
	static void Click(string button)
	{
		bool pressed = button switch
		{
			"touch" => Press<Game_Screen_Jump>(null, s => s.Game_Jump()),
			"rate" => Press<Game_Screen_Jump>(null, s => s.Rate_us()),
			"credits" => Press<button_cont>(null, s => s.button_press()),
			"close" => Press<button_cont>(null, s => s.credits_cloze()),
			"sound" => Press<Spider_Main_Instantiate>(null, s => s.music_controller()),
			"restart" => Press<LoadLevel>("Restart", s => s.ReLoad()),
			"home" => Press<LoadLevel>("Home", s => s.Home()),
			_ => false
		};
		if (pressed)
			Frames(1, none);
		else
			Console.WriteLine("no button " + button + " here");
	}

	static bool Press<T>(string owner, Action<T> press) where T : Component
	{
		T script = Engine.Objects.Where(o => owner == null || o.name == owner).Select(o => o.GetComponent<T>()).FirstOrDefault(s => s != null);
		if (script != null)
			press(script);
		return script != null;
	}

	/// <summary>
	/// The scene's name, then each live object under its parent: its name, position, turn, scale, text,
	/// sprite, sound and animator flags; then the ads that are showing.
	/// </summary>
	static void Show()
	{
		Console.WriteLine("== " + Engine.Scene);
		foreach (GameObject o in Engine.Objects.Where(o => o.transform.parent == null).ToList())
			Show(o, "");
		foreach (BlankAd ad in BlankAd.Showing)
			Console.WriteLine("ad: " + ad);
	}

	static void Show(GameObject o, string indent)
	{
		string line = indent + o.name + " " + o.transform.position;
		float turn = o.transform.rotation.eulerAngles.z;
		if (turn != 0f)
			line += FormattableString.Invariant($" turned {turn:0}");
		if (o.transform.localScale.x != 1f)
			line += FormattableString.Invariant($" width {o.transform.localScale.x:0.00}");
		string text = o.GetComponent<GUIText>()?.text ?? o.GetComponent<Text>()?.text;
		if (text != null)
			line += " \"" + text + "\"";
		if (o.GetComponent<SpriteRenderer>()?.sprite != null)
			line += " sprite " + o.GetComponent<SpriteRenderer>().sprite;
		if (o.GetComponent<AudioSource>() != null)
			line += o.GetComponent<AudioSource>().isPlaying ? " playing" : " paused";
		if (o.GetComponent<Animator>()?.ToString() is string flags && flags != "")
			line += " " + flags;
		Console.WriteLine(line);
		foreach (GameObject child in Engine.Objects.Where(c => c.transform.parent == o.transform).ToList())
			Show(child, indent + "  ");
	}
}
