// Stand-in for 2D Toolkit (tk2d): a plain stand-in. The art is a blank placeholder: the one sprite collection
// gives each sprite name an id the first time it is asked, and a sprite's current name reads back.
using System.Collections.Generic;
using UnityEngine;

public class tk2dSpriteCollectionData
{
	internal static readonly tk2dSpriteCollectionData shared = new tk2dSpriteCollectionData();
	readonly List<string> names = new List<string>();

	public int GetSpriteIdByName(string name)
	{
		if (!names.Contains(name))
		{
			names.Add(name);
		}
		return names.IndexOf(name);
	}

	internal string NameOf(int id) => id < 0 ? "" : names[id];
}

public class tk2dSprite : Component
{
	int spriteId = -1;

	public tk2dSpriteCollectionData Collection => tk2dSpriteCollectionData.shared;

	public Color color { get; set; } = new Color(1f, 1f, 1f);

	public int SortingOrder { get; set; }

	// The name of the sprite shown, for the player and the tests.
	public string spriteName => Collection.NameOf(spriteId);

	public void SetSprite(int newSpriteId) => spriteId = newSpriteId;
}

// A disabled button takes no tap.
public class tk2dButton : Behaviour
{
}

public class tk2dSpriteAnimator : Component
{
	public bool playing { get; private set; }

	public void Play() => playing = true;

	public void Stop() => playing = false;
}

public class tk2dTextMesh : Component
{
}

namespace tk2dUI
{
	// Nothing of it is called: the scripts only import the namespace, which a type must hold to be seen.
	internal static class Namespace
	{
	}
}
