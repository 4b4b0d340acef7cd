using System;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Base of every test: a fresh engine stand-in, its own empty PlayerPrefs file and a fixed seed.
/// The scenes are built as the example builds them, or wired in the test as an inspector would.
/// </summary>
public abstract class Game
{
	protected Game()
	{
		Engine.Reset();
		Engine.echo = false;
		UnityEngine.Random.seed = 7;
		PlayerPrefs.path = Path.Combine(Path.GetTempPath(), "zombie-runner-tests", "PlayerPrefs.txt");
		PlayerPrefs.DeleteAll();
		Scenes.Register();
	}

	/// <summary>Runs frames, giving each the input named, with the example's contacts.</summary>
	protected static void Run(int frames, Action input = null)
	{
		for (int i = 0; i < frames; i++)
		{
			input?.Invoke();
			Scenes.Frames(1);
		}
	}

	protected static void Load(string level) { Application.LoadLevel(level); Run(1); }

	protected static void Finger() { Engine.Touch(TouchPhase.Stationary, new Vector2(640, 360), Vector2.zero); }

	protected static void Click(float x, float y) { Run(1, () => Engine.Click(x, y)); }

	protected static void Swipe(float dx) { Run(1, () => Engine.Touch(TouchPhase.Moved, new Vector2(640, 360), new Vector2(dx, 0))); }

	protected static GUIControl Drawn(string style) { return Engine.Drawn.FirstOrDefault(c => c.style == style || c.texture == style || c.text == style); }

	/// <summary>Clicks the centre of the control drawn last frame with that style, texture or text.</summary>
	protected static void Press(string style, Action input = null)
	{
		var c = Drawn(style);
		Assert.NotNull(c);
		Run(1, () => { input?.Invoke(); Engine.Click(c.rect.x + c.rect.width / 2, c.rect.y + c.rect.height / 2); });
	}

	protected static T Add<T>(string name, Vector3 position = default(Vector3)) where T : Component, new()
	{
		return Scenes.Art(Scenes.Add<T>(name, position));
	}
}
