using System;
using System.Globalization;
using System.Linq;
using System.Text;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The start: plays Unity's part. It builds the splash, runs frames of 1/60 s and reads commands,
/// one a line, from standard input; after each it prints the screen. It ends at the end of its
/// input or when the game quits.
/// </summary>
public static class Program
{
	public static void Main()
	{
		Scenes.Register();
		Host.Load("Splash");
		Console.WriteLine(Tela());
		string line;
		while (!Application.quitRequested && (line = Console.ReadLine()) != null)
		{
			Comando(line);
			Console.WriteLine(Tela());
		}
	}

	/// <summary>
	/// click NAME, tap NAME, key KEYCODE: that input for one frame, then a frame more, so a scene
	/// it opens starts. wait SECONDS, android, desktop, offline, online, pref KEY VALUE.
	/// </summary>
	public static void Comando(string line)
	{
		string[] words = line.Split(' ', 3, StringSplitOptions.RemoveEmptyEntries);
		GameObject target = words.Length > 1 ? Host.objects.Find(o => o.name == words[1]) : null;
		switch (words.FirstOrDefault())
		{
			case "click" when target != null:
				Input.mouseDown = true;
				Input.mousePosition = target.transform.position;
				Frames(2);
				break;
			case "tap" when target != null:
				Input.touches.Add(new Touch { phase = TouchPhase.Began, position = new Vector2(target.transform.position.x, target.transform.position.y) });
				Frames(2);
				break;
			case "key":
				Input.keys.Add(Enum.Parse<KeyCode>(words[1]));
				Frames(2);
				break;
			case "wait":
				Frames((int)Math.Round(double.Parse(words[1], CultureInfo.InvariantCulture) * 60));
				break;
			case "android":
				Application.platform = RuntimePlatform.Android;
				break;
			case "desktop":
				Application.platform = RuntimePlatform.LinuxPlayer;
				break;
			case "offline":
				Application.internetReachability = NetworkReachability.NotReachable;
				break;
			case "online":
				Application.internetReachability = NetworkReachability.ReachableViaLocalAreaNetwork;
				break;
			case "pref":
				PlayerPrefs.SetString(words[1], words[2]);
				break;
			default:
				Console.WriteLine("? " + line);
				break;
		}
	}

	public static void Frames(int count)
	{
		for (int i = 0; i < count; i++)
			Host.RunFrame(1 / 60f);
	}

	/// <summary>The scene's name, each active object's text and each button that is not white.</summary>
	public static string Tela()
	{
		StringBuilder screen = new StringBuilder("== " + Host.sceneName);
		foreach (GameObject o in Host.objects.Where(o => o.active))
		{
			string text = o.GetComponent<TextMesh>()?.text ?? o.GetComponent<Text>()?.text;
			if (!string.IsNullOrEmpty(text))
				screen.Append("\n  " + o.name + ": " + text.Replace("\n", " / "));
			Color color = o.GetComponent<BoxCollider>() ? o.GetComponent<SpriteRenderer>().material.color : Color.white;
			if (color != Color.white)
				screen.Append("\n  " + o.name + " [" + (color == Color.gray ? "gray" : color.ToString()) + "]");
		}
		return screen.ToString();
	}
}
