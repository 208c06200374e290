// The start: plays the engine's part. It builds the scenes through GameScene, runs frames through the
// engine stand-in, and reads typed commands from standard input, one a line (see README.md).
using System;
using System.Collections.Generic;
using System.Text;
using UnityEngine;

public static class Program
{
	public static void Main()
	{
		GameScene.Install();
		Engine.LoadScene(GameScene.Splash);
		string line;
		while ((line = Console.ReadLine()) != null && !Engine.QuitRequested)
		{
			line = line.Trim();
			if (line.Length == 0 || line.StartsWith("#")) continue;
			if (line == "quit") break;
			Console.WriteLine(Commands.Run(line));
		}
	}
}

/// <summary>The host's typed commands; the tests use them too.</summary>
public static class Commands
{
	public static string Run(string line)
	{
		List<string> words = Split(line);
		string verb = words[0];
		words.RemoveAt(0);
		switch (verb)
		{
			case "frames":
				Engine.RunFrames(int.Parse(words[0]));
				return "ran " + words[0] + " frames";
			case "press": return Press(string.Join(" ", words), true, true);
			case "hold": return Press(string.Join(" ", words), true, false);
			case "release": return Press(string.Join(" ", words), false, true);
			case "key":
				bool down = words[words.Count - 1] == "down";
				string key = string.Join(" ", words.GetRange(0, words.Count - 1));
				Input.SetHeld(key, down);
				return key + (down ? " down" : " up");
			case "touch": return Contact(words, true);
			case "leave": return Contact(words, false);
			case "show": return Show();
			default: return "unknown command: " + verb;
		}
	}

	/// <summary>Words split on spaces; a name with spaces goes in double quotes.</summary>
	static List<string> Split(string line)
	{
		List<string> words = new List<string>();
		StringBuilder word = new StringBuilder();
		bool quoted = false;
		foreach (char c in line + " ")
		{
			if (c == '"') quoted = !quoted;
			else if (c == ' ' && !quoted)
			{
				if (word.Length > 0) words.Add(word.ToString());
				word.Clear();
			}
			else word.Append(c);
		}
		return words;
	}

	static GameObject Named(string name)
	{
		return GameObject.Find(name);
	}

	/// <summary>NGUI's part: presses reach an active object whose collider, if any, is enabled.</summary>
	static string Press(string name, bool pressing, bool releasing)
	{
		GameObject target = Named(name);
		if (target == null) return "no active object named " + name;
		Collider collider = target.GetComponent<Collider>();
		if (collider != null && !collider.enabled) return name + " does not take presses now";
		if (pressing)
		{
			target.SendMessage("OnMouseDown", SendMessageOptions.DontRequireReceiver);
			target.SendMessage("OnPress", true, SendMessageOptions.DontRequireReceiver);
		}
		if (releasing)
		{
			target.SendMessage("OnPress", false, SendMessageOptions.DontRequireReceiver);
			if (pressing) target.SendMessage("OnClick", SendMessageOptions.DontRequireReceiver);
		}
		return (pressing && releasing ? "pressed " : pressing ? "holding " : "released ") + name;
	}

	/// <summary>The physics' part: B enters (or leaves) A's trigger, or A's body touches (or leaves) B.</summary>
	static string Contact(List<string> names, bool entering)
	{
		if (names.Count != 2) return "usage: touch A B";
		GameObject a = Named(names[0]), b = Named(names[1]);
		if (a == null || b == null) return "no active object named " + (a == null ? names[0] : names[1]);
		Collider own = a.GetComponent<Collider>();
		if (own != null && own.isTrigger) Engine.Trigger(a, entering ? "OnTriggerEnter" : "OnTriggerExit", b);
		else Engine.Collide(a, entering ? "OnCollisionEnter" : "OnCollisionExit", b);
		return (entering ? "touched " : "left ") + names[0] + " with " + names[1];
	}

	/// <summary>The active panels, the text of every active label, and the player's numbers.</summary>
	static string Show()
	{
		StringBuilder text = new StringBuilder();
		text.Append("scene: ").AppendLine(Engine.SceneNames[Engine.LoadedLevel]);
		List<string> panels = new List<string>();
		foreach (GameObject go in UnityEngine.Object.FindObjectsOfType<GameObject>())
			if (go.name.EndsWith("Panel") || go.name == "MainMenu") panels.Add(go.name);
		text.Append("panels: ").AppendLine(string.Join(", ", panels));
		foreach (UILabel label in UnityEngine.Object.FindObjectsOfType<UILabel>())
			if (label.enabled && label.text.Length > 0) text.Append("label ").Append(label.name).Append(": ").AppendLine(label.text);
		GameObject player = GameObject.FindGameObjectWithTag("BASH");
		GameObject global = GameObject.FindGameObjectWithTag("GLOBAL");
		if (player != null && global != null)
		{
			PlayerStatHolder psh = player.GetComponent<PlayerStatHolder>();
			PlayerInformation info = global.GetComponent<GlobalHolder>().playerInfo;
			text.Append("health ").Append(psh.Health).Append(", score ").Append(psh.playerScore)
				.Append(", coins ").Append(info.Coins).Append(", souls ").Append(info.playerSkills.SoulsAcquired)
				.Append(", state ").Append(player.GetComponent<AnimatedTexture>().state);
		}
		return text.ToString().TrimEnd();
	}
}
