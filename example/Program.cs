using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using UnityEngine;
using UnityEngine.Analytics;

/// <summary>
/// The start: plays the engine's part for the game's scripts. It builds the scenes the game loads,
/// starts in mainMenu, then reads one command a line and prints what a player would see.
/// </summary>
public static class Program
{
	static int heard, sent, reported, failed;
	static bool recording;

	public static void Main(string[] args)
	{
		PlayerPrefs.path = Environment.GetEnvironmentVariable("GAME_PREFS") ?? Path.Combine(Environment.CurrentDirectory, "game.prefs");
		PlayerPrefs.Load();
		Scenes.Register();
		Host.LoadScene("mainMenu");
		Host.Step();
		Console.WriteLine("scene " + Host.scene);
		string line;
		while ((line = Console.ReadLine()) != null)
		{
			string[] words = line.Trim().Split(' ', StringSplitOptions.RemoveEmptyEntries);
			if (words.Length == 0) continue;
			string argument = string.Join(" ", words.Skip(1));
			try
			{
				if (!Run(words[0], argument)) break;
			}
			catch (Exception e)
			{
				Console.WriteLine("error: " + e.GetType().Name + ": " + e.Message);
			}
			Report();
		}
		PlayerPrefs.Save();
	}

	static float Number(string text) { return float.Parse(text, CultureInfo.InvariantCulture); }

	static bool Run(string command, string argument)
	{
		string scene = Host.scene;
		switch (command)
		{
			case "quit":
				return false;
			case "tap":
				GameObject target = GameObject.Find(argument);
				if (target == null) { Console.WriteLine("nothing active named " + argument); break; }
				Host.Tap(target);
				Host.Step();
				break;
			case "tilt":
				Host.Tilt(Number(argument));
				break;
			case "touch":
				string[] parts = argument.Split(' ');
				var touch = new Touch { phase = (TouchPhase)Enum.Parse(typeof(TouchPhase), parts[0], true), position = new Vector2(Number(parts[1]), Number(parts[2])) };
				Input.mousePosition = new Vector3(touch.position.x, touch.position.y, 0f);
				Host.SetTouches(touch);
				Host.Step();
				Host.SetTouches();
				break;
			case "background":
				foreach (GameObject go in Host.All().Where(g => g.activeInHierarchy)) Host.Send(go, "OnApplicationPause", true);
				Host.Step();
				break;
			case "hit":
				Hit(argument);
				break;
			case "wait":
				Host.Run(Number(argument));
				break;
			case "show":
				Show();
				break;
			default:
				Console.WriteLine("commands: tap NAME, tilt X, touch PHASE X Y, hit TAG [BY_TAG], background, wait SECONDS, show, quit");
				break;
		}
		if (Host.scene != scene)
		{
			Host.Step();
			Console.WriteLine("scene " + Host.scene);
		}
		return true;
	}

	/// <summary>No physics runs here: the player (or the first object with BY_TAG) touches the nearest active object with the tag, then parts from it.</summary>
	static void Hit(string argument)
	{
		string tag = argument.Split(' ')[0], by = argument.Contains(' ') ? argument.Split(' ')[1] : "Player";
		GameObject player = GameObject.FindGameObjectWithTag(by);
		GameObject target = GameObject.FindGameObjectsWithTag(tag).OrderBy(g => (g.transform.position - player.transform.position).sqrMagnitude).FirstOrDefault();
		if (target == null) { Console.WriteLine("nothing active tagged " + tag); return; }
		Host.Touch(player, target);
		Host.Run(0.1f);
		if (player != null && target != null) Host.Part(player, target);
	}

	/// <summary>Prints what came out since the last command: sounds asked for, what the outside services were told, and the scripts' exceptions (each distinct one once, with a count, as Unity's console collapses them).</summary>
	static void Report()
	{
		if (AudioSource.played.Count > heard) Console.WriteLine("sounds " + string.Join(", ", AudioSource.played.Skip(heard)));
		heard = AudioSource.played.Count;
		if (Analytics.events.Count > sent) Console.WriteLine("analytics " + string.Join("; ", Analytics.events.Skip(sent).Select(e => e.Key + " (" + Pairs(e.Value) + ")")));
		sent = Analytics.events.Count;
		if (Social.reported.Count > reported) Console.WriteLine("achievements " + string.Join(", ", Social.reported.Skip(reported).Select(r => r.Key + " " + r.Value.ToString("0.#", CultureInfo.InvariantCulture) + "%")));
		reported = Social.reported.Count;
		if (Everyplay.recording != recording) Console.WriteLine(Everyplay.recording ? "replay recording" : "replay stopped (" + Pairs(Everyplay.metadata) + ")");
		recording = Everyplay.recording;
		foreach (var same in Host.errors.Skip(failed).GroupBy(Collapsed)) Console.WriteLine("script error " + same.Count() + "x " + same.Key);
		failed = Host.errors.Count;
	}

	/// <summary>An exception as Unity's console collapses it: where it was thrown, its type and message.</summary>
	static string Collapsed(Exception e)
	{
		Type site = e.TargetSite?.DeclaringType;
		return (site == null ? "" : "in " + site.FullName + "." + e.TargetSite.Name + ": ") + e.GetType().Name + ": " + e.Message;
	}

	static string Pairs(IEnumerable<KeyValuePair<string, object>> pairs) { return string.Join(", ", pairs.Select(p => p.Key + " " + Convert.ToString(p.Value, CultureInfo.InvariantCulture))); }

	static void Show()
	{
		Console.WriteLine("scene " + Host.scene + ", time " + Time.time.ToString("F1", CultureInfo.InvariantCulture) + "s, time scale " + Time.timeScale.ToString(CultureInfo.InvariantCulture));
		Console.WriteLine("saved: total ore " + PlayerPrefs.GetInt("Total Ore") + ", high score " + PlayerPrefs.GetInt("High Score") + ", active vehicle " + PlayerPrefs.GetInt("Active Vehicle"));
		foreach (string status in new[] { Scenes.MenuVehiclesStatus(), Scenes.MenuShopStatus(), Scenes.RunStatus(), Scenes.RunWorldStatus() })
			if (!string.IsNullOrEmpty(status)) Console.WriteLine(status);
		Console.WriteLine("objects: " + string.Join(", ", Host.All().Where(g => g.activeInHierarchy && g.transform.parent == null).Select(g => g.name).Distinct()));
	}
}
