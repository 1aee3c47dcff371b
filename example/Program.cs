/*
 * Builds the scene once, runs one pass without a click so the first Show has controls to list,
 * then sends each well-formed line to Scene.Click and prints the state after it. The loop stops at
 * the end of input, when Quit is requested or once a mission loads by build index.
 */
using System;
using System.Globalization;
using System.Linq;
using UnityEngine;

/// <summary>
/// Starts the main menu as the Unity player would, at the screen size given (default 1024 768), and
/// reads clicks from standard input, one "x y" in screen pixels a line.
/// </summary>
public static class Program {
	public static void Main(string[] args) {
		// Both sizes must be given for either to count, so one or three arguments fall back to
		// 1024x768; a word that is not a whole number throws from int.Parse.
		int width = args.Length == 2 ? int.Parse(args[0]) : 1024;
		int height = args.Length == 2 ? int.Parse(args[1]) : 768;
		MainMenu menu = Scene.Load(width, height);
		Scene.Pass(menu, null);
		Show(menu);
		string line;
		// The loop ends only when a mission loads by build index, because LoadLevel(string) leaves
		// loadedLevel at 0.
		while(Application.loadedLevel == 0 && !Application.quitRequested && (line = Console.ReadLine()) != null) {
			string[] words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
			float x, y;
			// The invariant culture makes "512.5" parse the same under any locale, and a line that
			// is not exactly two numbers is rejected with a hint.
			if(words.Length != 2 || !float.TryParse(words[0], NumberStyles.Float, CultureInfo.InvariantCulture, out x)
				|| !float.TryParse(words[1], NumberStyles.Float, CultureInfo.InvariantCulture, out y)) {
				Console.WriteLine("A click is two numbers in screen pixels: x y");
				continue;
			}
			Scene.Click(menu, x, y);
			Show(menu);
		}
	}

	static void Show(MainMenu menu) {
		GUITexture[] backgrounds = { menu.bgTexture, menu.bgOptions, menu.bgScore, menu.bgLoadNextLevel };
		string showing = string.Join(", ", backgrounds.Where(b => b.gameObject.activeSelf).Select(b => b.gameObject.name));
		bool music = menu.transform.FindChild("Audio").audio.isPlaying;
		Console.WriteLine("== screen " + Screen.width + "x" + Screen.height + " | background: " + menu.bgTexture.texture.name
			+ " | showing: " + showing + " | music: " + (music ? "playing" : "off")
			+ " | bus: " + (menu.busVehicle.activeSelf ? "shown" : "hidden"));
		// GUI.drawn holds only the last pass, which is the repaint pass that Scene.Click runs
		// after the clicked one.
		foreach(string control in GUI.drawn) Console.WriteLine("   " + control);
	}
}
