using System;
using UnityEngine;

/// <summary>
/// Plays the part of Unity's scene files: one builder per scene the game loads, making the objects,
/// tags and inspector values that scene's scripts need. Art is a blank placeholder.
/// </summary>
public static partial class Scenes
{
	public static void Register()
	{
		Host.AddScene("mainMenu", MainMenu);
		Host.AddScene("defaultGame", DefaultGame);
		Host.AddScene("settings", Settings);
		Host.AddScene("Credits", Credits);
	}

	/// <summary>An object with a name, tag, optional parent and position.</summary>
	public static GameObject Make(string name, string tag = "Untagged", GameObject parent = null, float x = 0f, float y = 0f, float z = 0f)
	{
		var go = new GameObject(name) { tag = tag };
		if (parent != null) go.transform.SetParent(parent.transform, false);
		go.transform.localPosition = new Vector3(x, y, z);
		return go;
	}

	/// <summary>A placeholder mesh: a renderer with a blank material of the given name.</summary>
	public static Renderer Paint(GameObject go, string material)
	{
		var r = go.GetComponent<Renderer>() ?? go.AddComponent<MeshRenderer>();
		r.material = new Material(material);
		return r;
	}

	/// <summary>Blank placeholder clips, one second long.</summary>
	public static AudioClip[] Clips(string prefix, int count)
	{
		var clips = new AudioClip[count];
		for (int i = 0; i < count; i++) clips[i] = new AudioClip(prefix + " " + i, 1f);
		return clips;
	}

	/// <summary>A 3D digit counter: nine places, each a set of ten digit objects 0-9.</summary>
	public static IntToArray Counter(string name, GameObject parent = null)
	{
		GameObject go = Make(name, "Untagged", parent);
		var counter = go.AddComponent<IntToArray>();
		var sets = new GameObject[9][];
		for (int place = 0; place < 9; place++)
		{
			sets[place] = new GameObject[10];
			for (int d = 0; d < 10; d++)
			{
				sets[place][d] = Make(name + " " + place + ":" + d, "Untagged", go, -place);
				sets[place][d].SetActive(false);
			}
		}
		counter.numberSet0 = sets[0]; counter.numberSet1 = sets[1]; counter.numberSet2 = sets[2];
		counter.numberSet3 = sets[3]; counter.numberSet4 = sets[4]; counter.numberSet5 = sets[5];
		counter.numberSet6 = sets[6]; counter.numberSet7 = sets[7]; counter.numberSet8 = sets[8];
		return counter;
	}

	/// <summary>What a counter shows: its lit digit objects read as a number, or "" when none is lit.</summary>
	public static string Shown(IntToArray counter)
	{
		GameObject[][] sets = { counter.numberSet0, counter.numberSet1, counter.numberSet2, counter.numberSet3, counter.numberSet4, counter.numberSet5, counter.numberSet6, counter.numberSet7, counter.numberSet8 };
		string shown = "";
		foreach (GameObject[] set in sets)
			for (int d = 0; d < set.Length; d++)
				if (set[d].activeSelf) { shown = d + shown; break; }
		return shown;
	}

	public static SFXControllerJavaScript Sound(bool menu)
	{
		GameObject go = Make("SFXController", "SFXController");
		go.AddComponent<AudioSource>();
		var sfx = go.AddComponent<SFXControllerJavaScript>();
		sfx.menu = menu;
		sfx.soundtrack = Clips("sfx", 40);
		// Placeholder clip numbers, one range a kind of sound, so the output tells them apart.
		sfx.woodSFXMin = 4; sfx.woodSFXMax = 5;
		sfx.hitSmallMin = 6; sfx.hitSmallMax = 7;
		sfx.oreCollectMin = 8; sfx.oreCollectMax = 9;
		sfx.boostMin = sfx.boostHighRevMin = sfx.boostLowRevMin = sfx.boostRocketMin = sfx.boostHorseMin = sfx.boostSantaMin = sfx.boostBikeMin = 10;
		sfx.boostMax = sfx.boostHighRevMax = sfx.boostLowRevMax = sfx.boostRocketMax = sfx.boostHorseMax = sfx.boostSantaMax = sfx.boostBikeMax = 11;
		sfx.splashInt = 12;
		sfx.timeSlowInt = 13;
		sfx.timeSpeedupInt = 14;
		sfx.openVehiclePaneInt = 15;
		return sfx;
	}

	public static void Settings()
	{
		Make("Main Camera", "MainCamera").AddComponent<Camera>();
		Sound(true);
		Make("ToggleShake").AddComponent<ToggleShake>().shakeToggles = Pair("Shake");
		Make("ReplayToggle").AddComponent<ToggleReplay>().replayToggles = Pair("Replay");
		Make("ClassicMode").AddComponent<ClassicModeToggle>().classicToggles = Pair("Classic");
		Make("ClearSaves").AddComponent<DebugClearPrefs>();
		var ore = Make("AddOre").AddComponent<DebugSetOre1000>();
		ore.rend = Paint(ore.gameObject, "AddOre");
		ore.col = ore.gameObject.AddComponent<BoxCollider>();
		Back();
	}

	/// <summary>A toggle's two faces: shown when on, shown when off.</summary>
	public static GameObject[] Pair(string name)
	{
		return new[] { Make(name + " On"), Make(name + " Off") };
	}

	/// <summary>The menu preloader (tagged loadsMenu) and the button that hands it the way back.</summary>
	public static OnPressLinkOut Back()
	{
		Make("MenuLoader", "loadsMenu").AddComponent<OnPressLinkOut>().loadsMenu = true;
		var back = Make("Back").AddComponent<OnPressLinkOut>();
		back.useLink = false;
		return back;
	}

	public static void Credits()
	{
		Make("Main Camera", "MainCamera").AddComponent<Camera>();
		Back();
	}
}
