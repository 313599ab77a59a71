// The start: does the engine's part. It loads MainMenu and plays the typed input of standard input,
// one command a line, until its end.
using System;
using System.Globalization;
using System.Text;
using UnityEngine;

public static class Program
{
	public static void Main()
	{
		// Scenes must be registered before LoadLevel, which looks its builder up by name; the
		// first Frame then runs Start on every script of MainMenu before any input is read.
		Scenes.Register();
		Engine.LoadLevel("MainMenu");
		Engine.Frame();
		string line;
		while ((line = Console.ReadLine()) != null)
			Console.Write(Commands.Run(line));
	}
}

public static class Commands
{
	/// <summary>
	/// Only these names can be pressed or released; any other gives an error line and leaves the
	/// input unchanged.
	/// </summary>
	static readonly string[] keys = { "LeftArrow", "RightArrow", "escape", "Jump", "Fire1" };

	/// <summary>
	/// Plays one command and gives what it prints: nothing, the screen, or a line saying what is wrong.
	/// </summary>
	public static string Run(string line)
	{
		// Runs of spaces count as one, so "  wait   1" gives the words wait and 1; any words after
		// the second are ignored.
		var words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
		var name = words.Length > 1 ? words[1] : null;
		switch (words.Length == 0 ? "" : words[0]) {
		case "":
			return "";
		case "press":
		case "release":
			if (Array.IndexOf(keys, name) < 0)
				return "unknown key or button: " + name + "\n";
			if (words[0] == "press")
				Engine.Press(name);
			else
				Engine.Release(name);
			return "";
		case "hover":
			// With no name, hover moves the pointer off every object; with a name, only an active
			// object is found, and if several share the name the first in scene order is taken.
			var target = name == null ? null : GameObject.Find(name);
			if (name != null && target == null)
				return "no active object named " + name + "\n";
			Engine.Hover(target);
			return "";
		case "wait":
			// InvariantCulture reads 0.5 the same in every locale; with no argument, name is null,
			// TryParse fails and the error line is returned.
			if (!float.TryParse(name, NumberStyles.Float, CultureInfo.InvariantCulture, out var seconds))
				return "wait takes seconds, not " + name + "\n";
			// Seconds become whole frames, rounded: at 1/60 s a frame, wait 0.5 runs 30 frames,
			// wait 0.005 rounds to 0 and runs none, and a negative time also runs none.
			for (int frames = (int)Math.Round(seconds / Engine.frameLength); frames > 0; frames--)
				Engine.Frame();
			return "";
		case "show":
			return Show();
		}
		// Reached by any first word that no case above matches.
		return "unknown command: " + line + "\n";
	}

	/// <summary>
	/// Each section lists its kind in scene order; FindObjectsOfType skips objects that are
	/// inactive in the hierarchy, so hidden pages, texts and images do not appear.
	/// </summary>
	static string Show()
	{
		var screen = new StringBuilder("scene: " + Application.loadedLevelName + "\n");
		foreach (Camera camera in UnityEngine.Object.FindObjectsOfType(typeof(Camera)))
			screen.Append("camera: " + camera.name + "\n");
		foreach (Component component in UnityEngine.Object.FindObjectsOfType(typeof(Component))) {
			// A component is at most one of GUIText and TextMesh, so it gives at most one text
			// line, and a component that is neither gives none.
			var text = (component as GUIText)?.text ?? (component as TextMesh)?.text;
			if (text != null)
				screen.Append("text " + component.name + ": " + text + "\n");
		}
		foreach (GUITexture image in UnityEngine.Object.FindObjectsOfType(typeof(GUITexture)))
			screen.Append("image: " + image.name + "\n");
		foreach (Rigidbody body in UnityEngine.Object.FindObjectsOfType(typeof(Rigidbody))) {
			var at = body.transform.position;
			screen.Append("object " + body.name + " " + body.gameObject.tag + " " + Number(at.x) + " " + Number(at.y) + " " + Number(at.z) + "\n");
		}
		foreach (AudioSource sound in UnityEngine.Object.FindObjectsOfType(typeof(AudioSource)))
			if (sound.isPlaying)
				screen.Append("sound: " + sound.name + "\n");
		foreach (Renderer renderer in UnityEngine.Object.FindObjectsOfType(typeof(Renderer))) {
			var offset = renderer.material.mainTextureOffset;
			screen.Append("texture " + renderer.name + ": " + Number(offset.x) + " " + Number(offset.y) + "\n");
		}
		return screen.Append("volume: " + AudioListener.volume.ToString(CultureInfo.InvariantCulture) + "\n").ToString();
	}

	/// <summary>
	/// Two decimals at most; a number that rounds to zero is 0, not -0.
	/// </summary>
	static string Number(float value) => (Math.Round(value, 2) + 0).ToString("0.##", CultureInfo.InvariantCulture);
}
