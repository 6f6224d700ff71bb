// Starts the game as the engine would: scene 0 first, then one command a line from standard input
// (tap, click X Y, wait N), printing the screen after each. Debug.Log goes to standard error.
using System;
using System.Globalization;
using System.Linq;
using System.Text;
using GooglePlayGames;
using UnityEngine;

public static class Program
{
	public static int Main(string[] args)
	{
		PlayerPrefs.path = "playerprefs.txt";
		for (int i = 0; i < args.Length; i += 2)
		{
			string value = i + 1 < args.Length ? args[i + 1] : "";
			switch (args[i])
			{
				case "--lang": Application.systemLanguage = Enum.Parse<SystemLanguage>(value, true); break;
				case "--width": Screen.width = int.Parse(value); break;
				case "--height": Screen.height = int.Parse(value); break;
				case "--prefs": PlayerPrefs.path = value; break;
				default:
					Console.Error.WriteLine("options: --lang LANGUAGE --width PIXELS --height PIXELS --prefs FILE");
					return 2;
			}
		}
		Scenes.Register();
		Engine.LoadNow(0);
		Engine.Frame();
		Console.Write(Describe());
		string line;
		while (!Engine.quit && (line = Console.ReadLine()) != null)
		{
			var word = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
			if (word.Length == 0) continue;
			if (word[0] == "tap" && word.Length == 1) Engine.Frame(tap: true);
			else if (word[0] == "click" && word.Length == 3 && float.TryParse(word[1], NumberStyles.Float, CultureInfo.InvariantCulture, out var x)
				&& float.TryParse(word[2], NumberStyles.Float, CultureInfo.InvariantCulture, out var y)) Engine.Frame(clickAt: new Vector2(x, y));
			else if (word[0] == "wait" && word.Length == 2 && int.TryParse(word[1], out var frames)) Engine.Frames(frames);
			else
			{
				Console.WriteLine("commands: tap | click X Y | wait FRAMES");
				continue;
			}
			Console.Write(Describe());
		}
		return 0;
	}

	/// <summary>The screen: what OnGUI drew in the last frame, the texts, the score digits and the objects with a collider.</summary>
	public static string Describe()
	{
		var s = new StringBuilder();
		s.AppendLine($"--- scene {Application.loadedLevel}, frame {Engine.frame}{(Engine.quit ? ", quit" : "")}");
		foreach (var (kind, rect, text) in Engine.gui) s.AppendLine($"{kind} {rect} \"{text.Replace("\r\n", " ").Trim()}\"");
		foreach (var o in Engine.objects.Where(o => o.activeInHierarchy))
		{
			var text = o.GetComponent<TextMesh>();
			if (text != null) s.AppendLine($"text {o.name}: {text.text}");
			var digits = o.GetComponent<ScoresController>();
			if (digits != null && digits.FirstLetter.enabled && digits.FirstLetter.sprite != null)
				s.AppendLine($"digits {o.name}: {digits.FirstLetter.sprite.name}{digits.SecondLetter.sprite.name}");
			if (o.GetComponent<BoxCollider2D>() != null) s.AppendLine($"object {o.name} [{o.tag}] {o.transform.position}");
		}
		if (PlayGamesPlatform.Instance.shown != null) s.AppendLine(PlayGamesPlatform.Instance.shown);
		PlayGamesPlatform.Instance.shown = null;
		return s.ToString();
	}
}
