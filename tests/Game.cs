/*
 * Runs the player on its own StringWriter. Play feeds it one trimmed command per line and returns
 * everything printed since the Game was made. Tests run one at a time because the engine's state
 * is static.
 */
using System.IO;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

// The game as the player runs it: commands in, what it printed out.
public class Game
{
	readonly StringWriter output = new StringWriter();
	readonly Player player;

	public Game()
	{
		player = new Player(output);
	}

	public string Play(string commands)
	{
		foreach (string line in commands.Split('\n'))
		{
			player.Run(line.Trim());
		}
		// The output is cumulative, so callers check the latest lines with EndsWith.
		return output.ToString();
	}

	public static tk2dSprite Sprite(string name) => GameObject.Find(name).GetComponent<tk2dSprite>();

	public static Vector3 Position(string name) => GameObject.Find(name).transform.position;

	public static bool Enabled(string name) => GameObject.Find(name).GetComponent<tk2dButton>().enabled;
}
