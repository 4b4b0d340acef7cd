/*
 * Plays a scripted session through the game's own scripts and prints what each step shows. Each
 * step passes Frames an input callback that runs before every frame, because Engine clears input
 * when a frame ends. Frames prints level changes as they happen, and only the log lines and errors
 * that are new since its last call.
 */
using System;
using System.IO;
using System.Linq;
using UnityEngine;

/// <summary>
/// The start: the host plays a short scripted session through the game's own scripts and prints
/// what the game shows at each step. PlayerPrefs start empty in a file of the example's own.
/// </summary>
public static class Program
{
	/// <summary>
	/// These count how many Engine.log lines and Engine.errors entries Frames has already printed,
	/// so that each call prints only the new ones.
	/// </summary>
	static int logSeen, errorsSeen;

	public static void Main()
	{
		// With echo off, log lines and errors reach the console only through Frames.
		Engine.echo = false;
		UnityEngine.Random.seed = 1;
		PlayerPrefs.path = Path.Combine(Path.GetTempPath(), "zombie-runner-example", "PlayerPrefs.txt");
		// DeleteAll runs after path is set, so the file it deletes and the cache it empties belong
		// to the example's own path.
		PlayerPrefs.DeleteAll();
		Scenes.Register();
		Application.LoadLevel(Scenes.Title);

		Say("tap the title");
		Frames(1, () => Engine.Touch(TouchPhase.Began, new Vector2(640, 360), Vector2.zero));
		// These stationary touches keep the finger down, because each frame's touches are cleared
		// when that frame ends.
		Frames(60, Finger);
		Console.WriteLine("camera clip: " + GameObject.Find("Main Camera").GetComponent<Animation>().lastPlayed);
		Show();

		Say("pick world 1");
		// On the 1280 by 720 screen this clicks at x = 960, y = 144.
		Frames(1, () => { Finger(); Engine.Click(Screen.width * 0.75f, Screen.height * 0.2f); });
		Frames(60, Finger);
		Show();

		Say("pick stage 1-1");
		Frames(1, () => { Finger(); Engine.Click(Screen.width * 0.19f, Screen.height * 0.59f); });
		// A level requested during a frame loads at the start of the next frame, which this call
		// runs.
		Frames(1, null);
		Console.WriteLine("LOADSCREEN.cargarEtapa = " + LOADSCREEN.cargarEtapa);
		Show();
		Frames(2, null);

		Say("run for one second");
		Frames(60, null);
		Hud();

		Say("jump (Fire1)");
		Frames(1, () => Engine.ButtonUp("Fire1"));
		Frames(10, null);
		var player = GameObject.Find("Player");
		Console.WriteLine("in the air: y = " + player.transform.position.y.ToString("F2") + ", camera field of view " + GameObject.Find("Main Camera").GetComponent<Camera>().fieldOfView);
		Frames(80, null);
		Console.WriteLine("landed: y = " + GameObject.Find("Player").transform.position.y.ToString("F2") + ", camera field of view " + GameObject.Find("Main Camera").GetComponent<Camera>().fieldOfView);
		Hud();

		Say("run to the stage's end");
		// The loop stops when the stage is left, when a next button is drawn, or after 20 s of
		// level time, which is 1000 frames of 0.02 s at timeScale 1.
		while (Application.loadedLevelName == "Etapa1-1" && !Engine.Drawn.Any(c => c.style == "boton_avanzar") && Time.timeSinceLevelLoad < 20)
			Frames(1, null);
		Hud();
		var popup = GameObject.Find("LogroGUI");
		if (popup != null) Console.WriteLine("achievement popup: " + popup.GetComponent<LogroDesbloqueado>().texto.text);
		Show();

		Say("press next");
		var next = Engine.Drawn.FirstOrDefault(c => c.style == "boton_avanzar");
		// This clicks 20 pixels in from the button rectangle's corner; if no button was drawn, the
		// frames run without a click.
		if (next != null) Frames(1, () => Engine.Click(next.rect.x + 20, next.rect.y + 20));
		Frames(3, null);

		Say("PlayerPrefs written");
		// The file exists only if some script stored a preference after DeleteAll.
		if (File.Exists(PlayerPrefs.path))
			foreach (var line in File.ReadAllLines(PlayerPrefs.path)) Console.WriteLine("  " + line);
	}

	static void Finger() { Engine.Touch(TouchPhase.Stationary, new Vector2(640, 360), Vector2.zero); }

	static void Say(string step) { Console.WriteLine(); Console.WriteLine("== " + step); }

	/// <summary>Runs frames with the input given for each, then prints new levels, log lines and errors.</summary>
	static void Frames(int count, Action input)
	{
		for (int i = 0; i < count; i++)
		{
			// The level is read before the frame runs, so a load during the frame can be reported.
			var level = Application.loadedLevelName;
			input?.Invoke();
			Scenes.Frames(1);
			if (Application.loadedLevelName != level) Console.WriteLine("level loaded: " + Application.loadedLevelName);
		}
		foreach (var line in Engine.log.Skip(logSeen)) Console.WriteLine("log: " + line);
		logSeen = Engine.log.Count;
		if (Engine.errors.Count > errorsSeen) Console.WriteLine("console errors: " + (Engine.errors.Count - errorsSeen) + ", last: " + Engine.errors.Last());
		errorsSeen = Engine.errors.Count;
	}

	static void Show()
	{
		Console.WriteLine("on screen (" + Application.loadedLevelName + "):");
		foreach (var c in Engine.Drawn) Console.WriteLine("  " + c);
	}

	static void Hud()
	{
		Console.WriteLine("HUD: score " + GameObject.Find("GUI_Puntos").GetComponent<GUIText>().text + ", " + GameObject.Find("GUI_Kms").GetComponent<GUIText>().text
			+ ", lives " + GameObject.Find("GUI_Vidas").guiTexture.texture.name + ", brain meter " + GameObject.Find("GUI_Cerebro").guiTexture.texture.name);
	}
}
