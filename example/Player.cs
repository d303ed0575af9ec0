// The player: does Unity's part for the game's scenes and no more, on typed commands, one a line on standard input.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using UnityEngine;

public class Player
{
	const string Usage = "commands: fruit N | load SceneN | wait SECONDS | tap OBJECT [MESSAGE [NUMBER]] | press OBJECT | move X Y | release | drag OBJECT X Y | add OBJECT SCRIPT | show OBJECT";

	/// <summary>
	/// Maps each level name that Load accepts to the scene component it adds; any other name is
	/// reported rather than loaded.
	/// </summary>
	static readonly Dictionary<string, Type> scenes = new Dictionary<string, Type>
	{
		{ "Scene3", typeof(FruitIntroScene) },
		{ "Scene4", typeof(FruitDropScene) },
		{ "Scene5", typeof(MirrorScene) },
		{ "Scene6", typeof(FruitSetupScene) },
		{ "Scene7", typeof(FruitColorScene) },
		{ "Scene8", typeof(FruitBeltScene) },
		{ "Scene9", typeof(BottleBoxScene) },
	};

	readonly TextWriter output;
	/// <summary>
	/// Holds the current scene's component, and Tap sends button messages to it, so a level must be
	/// loaded before a tap can carry a message.
	/// </summary>
	GameObject scene;

	public Player(TextWriter output)
	{
		this.output = output;
	}

	public static void Main()
	{
		Player player = new Player(Console.Out);
		Console.WriteLine(Usage);
		// ReadLine gives null at end of input, which ends the loop.
		for (string line = Console.ReadLine(); line != null; line = Console.ReadLine())
		{
			player.Run(line);
		}
	}

	public void Run(string line)
	{
		// Empty entries are dropped, so repeated spaces are harmless and a blank line takes the ""
		// case, which returns before the level check.
		string[] words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
		switch (words.Length == 0 ? "" : words[0])
		{
			case "":
				return;
			case "fruit":
				FruitSelection.selectcounter = int.Parse(words[1]);
				break;
			case "load":
				Load(words[1]);
				break;
			case "wait":
				Engine.Run(Number(words[1]));
				break;
			case "tap":
				// For example, "tap Button Msg 3" gives Tap(button, "Msg", 3); a missing message
				// or number is passed as null.
				Tap(GameObject.Find(words[1]), words.Length > 2 ? words[2] : null, words.Length > 3 ? int.Parse(words[3]) : null);
				break;
			case "press":
				Engine.Press(GameObject.Find(words[1]));
				break;
			case "move":
				Engine.Move(Number(words[1]), Number(words[2]));
				break;
			case "release":
				Engine.Release();
				break;
			case "drag":
				Engine.Press(GameObject.Find(words[1]));
				Engine.Move(Number(words[2]), Number(words[3]));
				// One frame runs between the move and the release.
				Engine.Frame();
				Engine.Release();
				break;
			case "add":
				// The script type is looked up by name in the assembly that holds FruitSelection;
				// because throwOnError is true, an unknown name throws instead of giving null.
				GameObject.Find(words[1]).AddComponent(typeof(FruitSelection).Assembly.GetType(words[2], true));
				break;
			case "show":
				Show(GameObject.Find(words[1]));
				break;
			default:
				output.WriteLine(Usage);
				break;
		}
		// After every command, a level that the scene asked for is printed and loaded; if that
		// level's first frame asks for yet another level, the request waits for the end of the
		// next command.
		if (Engine.LevelAsked != null)
		{
			output.WriteLine("LoadLevel " + Engine.LevelAsked);
			Load(Engine.LevelAsked);
		}
	}

	// Clears the last scene's objects and runs the first frame of the new one, its Start.
	void Load(string level)
	{
		// The request is cleared even for an unknown name, so a bad request is reported once
		// rather than after every command.
		Engine.LevelAsked = null;
		if (!scenes.ContainsKey(level))
		{
			output.WriteLine(level + " is not part of this project");
			return;
		}
		Engine.Clear();
		scene = new GameObject(level);
		scene.AddComponent(scenes[level]);
		Engine.Frame();
	}

	// A press and release; a button, when enabled, sends its message to the scene's object, as the scene's wiring would.
	void Tap(GameObject go, string message, object number)
	{
		Engine.Press(go);
		Engine.Release();
		if (message != null && go.GetComponent<tk2dButton>().enabled)
		{
			scene.SendMessage(message, number);
		}
	}

	void Show(GameObject go)
	{
		if (go == null)
		{
			output.WriteLine("destroyed");
			return;
		}
		// Prints the world position, the local rotation in Euler degrees and the local scale.
		output.WriteLine("{0} position {1} rotation {2} scale {3}", go.name, go.transform.position, go.transform.localRotation.eulerAngles, go.transform.localScale);
		foreach (Component component in go.GetComponents<Component>())
		{
			// The cases are tried in order, so the specific types are matched before the general
			// Renderer and Behaviour cases; Transform gives null and is skipped, and any other
			// component prints only its type name.
			string state = component switch
			{
				Transform => null,
				tk2dSprite sprite => "\"" + sprite.spriteName + "\" " + sprite.color,
				tk2dSpriteAnimator animator => animator.playing ? "playing" : "stopped",
				AudioSource audio => audio.isPlaying ? "playing" : "stopped",
				ParticleSystem particles => (particles.isPlaying ? "playing " : "stopped ") + particles.startColor,
				Rigidbody2D body => body.constraints.ToString(),
				Renderer renderer => "order " + renderer.sortingOrder + " offset " + renderer.sharedMaterial.GetTextureOffset("_MainTex"),
				Behaviour behaviour => behaviour.enabled ? "enabled" : "disabled",
				_ => "",
			};
			if (state != null)
			{
				// TrimEnd drops the trailing space left when the state is "".
				output.WriteLine(("  " + component.GetType().Name + " " + state).TrimEnd());
			}
		}
	}

	/// <summary>
	/// Invariant culture makes "1.5" parse the same way whatever the machine's locale.
	/// </summary>
	static float Number(string word) => float.Parse(word, CultureInfo.InvariantCulture);
}
