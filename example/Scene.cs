using System.Reflection;
using UnityEngine;

/// <summary>
/// The Unity player's part: builds the menu scene as the inspector would have filled it, calls Start
/// and OnGUI by name as Unity does, and hands OnGUI the user's clicks. The start and the tests share it.
/// </summary>
public static class Scene {
	public static MainMenu Load(int screenWidth, int screenHeight) {
		Screen.SetResolution(screenWidth, screenHeight, false);
		GameObject menuObject = new GameObject("MainMenu");
		MainMenu menu = menuObject.AddComponent<MainMenu>();
		menuObject.AddComponent<AudioSource>();
		AudioSource music = new GameObject("Audio").AddComponent<AudioSource>();
		music.transform.parent = menu.transform;
		music.Play();

		menu.bg = Placeholder("bg");
		menu.helpBG = Placeholder("helpBG");
		menu.optionsBG = Placeholder("optionsBG");
		menu.onButton = Placeholder("onButton");
		menu.offButton = Placeholder("offButton");
		menu.bgTexture = Background("bgTexture", true);
		menu.bgTexture.texture = menu.bg;
		menu.bgOptions = Background("bgOptions", false);
		menu.bgScore = Background("bgScore", false);
		menu.bgLoadNextLevel = Background("bgLoadNextLevel", false);
		menu.missionStart = new GameObject("missionStart").AddComponent<AudioSource>();
		menu.busVehicle = new GameObject("busVehicle");

		foreach(FieldInfo field in typeof(MainMenu).GetFields()) {
			if(field.FieldType == typeof(GUIStyle)) field.SetValue(menu, new GUIStyle { name = field.Name });
		}
		menu.buttonMusicStyle.normal.background = menu.onButton;

		// The layout, in 1024x768 units. Music stands where Options does, as the options screen's
		// only button besides Back.
		menu.buttonLevelSelectionRect = new Rect(387f, 220f, 250f, 70f);
		menu.buttonOptionsRect = new Rect(387f, 310f, 250f, 70f);
		menu.buttonFreeGamesRect = new Rect(387f, 400f, 250f, 70f);
		menu.buttonHelpRect = new Rect(387f, 490f, 250f, 70f);
		menu.buttonQuitRect = new Rect(387f, 580f, 250f, 70f);
		menu.buttonBackRect = new Rect(30f, 670f, 180f, 70f);
		menu.buttonMusicRect = new Rect(387f, 310f, 250f, 70f);
		menu.loadingRect = new Rect(312f, 349f, 400f, 70f);
		menu.helpScreenRect = new Rect(112f, 84f, 800f, 560f);
		for(int mission = 0; mission < 40; mission++) {
			Rect rect = new Rect(48f + mission % 8 * 120f, 100f + mission / 8 * 110f, 100f, 90f);
			typeof(MainMenu).GetField("buttonMission" + (mission + 1) + "Rect").SetValue(menu, rect);
		}

		Call(menu, "Start");
		return menu;
	}

	/// <summary>One OnGUI pass that carries the click, in screen pixels, then one repaint pass without it.</summary>
	public static void Click(MainMenu menu, float x, float y) {
		Pass(menu, new Vector3(x, y, 0f));
		Pass(menu, null);
	}

	public static void Pass(MainMenu menu, Vector3? click) {
		GUI.BeginPass(click);
		Call(menu, "OnGUI");
	}

	static void Call(MainMenu menu, string message) {
		typeof(MainMenu).GetMethod(message, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(menu, null);
	}

	static Texture2D Placeholder(string name) {
		return new Texture2D { name = name };
	}

	static GUITexture Background(string name, bool shown) {
		GameObject holder = new GameObject(name);
		holder.SetActive(shown);
		return holder.AddComponent<GUITexture>();
	}
}
