/*
 * Runs one scene per test through player commands. Each test picks a fruit with "fruit n", loads
 * the scene and waits, taps, drags or presses. It then checks sprites, positions, particles and
 * button states, and ends by tapping next and expecting the LoadLevel line for the following
 * scene.
 */
using UnityEngine;
using Xunit;

// One scene a test, from its Start to the level it asks for, with a fruit of its own.
public class SceneTests
{
	readonly Game game = new Game();

	/// <summary>
	/// The four lever taps in order 1 to 4, reused for each round in Scene7 and Scene8.
	/// </summary>
	const string Levers = "tap liver1 liver 1\ntap liver2 liver 2\ntap liver3 liver 3\ntap liver4 liver 4";

	[Fact]
	public void Scene3_the_fruit_are_tapped_off_the_truck()
	{
		// The sprite names asserted here and below are the art names as they stand.
		game.Play("fruit 2\nload Scene3");
		Assert.Equal("bluebarry", Game.Sprite("fruit7").spriteName);
		Assert.Equal(0.12f, GameObject.Find("fruit7").GetComponent<CircleCollider2D>().radius);

		// The fruit are only tapped after 9.1 s. Each of the 24 taps adds one to
		// FruitIntroScene.counter.
		game.Play("wait 9.1");
		for (int i = 1; i <= 24; i++)
		{
			game.Play("tap fruit" + i);
		}
		Assert.Equal(24, FruitIntroScene.counter);
		// dropscript sets the constraints to None and then to FreezeRotation, so FreezeRotation is
		// what remains.
		Assert.Equal(RigidbodyConstraints2D.FreezeRotation, GameObject.Find("fruit24").GetComponent<Rigidbody2D>().constraints);

		game.Play("wait 5.1");
		Assert.Equal(9.1f, Game.Position("truck").x, 2);
		// Once the truck has moved, the fruit hang under "front".
		Assert.Equal(GameObject.Find("front").transform, GameObject.Find("fruit1").transform.parent);
		// Play returns all output so far, so only its end is checked.
		Assert.EndsWith("LoadLevel Scene4\n", game.Play("tap next next"));
	}

	[Fact]
	public void Scene4_the_front_lets_the_fruit_go()
	{
		game.Play("fruit 5\nload Scene4\ntap front frontbtn");
		Assert.Equal("peach", Game.Sprite("fruit3").spriteName);
		Assert.Equal(RigidbodyConstraints2D.None, GameObject.Find("fruit3").GetComponent<Rigidbody2D>().constraints);

		// The second tap on front, 3 s after the first, leaves front disabled and fruit3 frozen
		// again.
		game.Play("wait 3\ntap front frontbtn\nwait 1.1");
		Assert.False(Game.Enabled("front"));
		Assert.Equal(RigidbodyConstraints2D.FreezeRotation, GameObject.Find("fruit3").GetComponent<Rigidbody2D>().constraints);

		game.Play("wait 5.1");
		Assert.Equal(8.37f, Game.Position("tk2dCamera").x, 2);
		game.Play("wait 4.1");
		Assert.True(GameObject.Find("endpar1").GetComponent<ParticleSystem>().isPlaying);
		Assert.EndsWith("LoadLevel Scene5\n", game.Play("tap next next"));
	}

	[Fact]
	public void Scene5_four_fruit_go_into_the_machine_and_the_belt_runs_to_its_end()
	{
		game.Play("fruit 3\nload Scene5\nwait 4.1");
		Assert.Equal("Curves 2", Game.Sprite("fruit2").spriteName);
		Assert.Equal("grapes", Game.Sprite("fruit9").spriteName);

		// Each fruit is dropped at (-0.5, 0.4), within one unit of the mirror, so every drop
		// takes. The fourth drop calls backscript.
		game.Play("drag fruit1 -0.5 0.4\ndrag fruit2 -0.5 0.4\ndrag fruit3 -0.5 0.4\ndrag fruit4 -0.5 0.4\nwait 2.1");
		// GameObject.Find returns null only for a name that was destroyed; otherwise it would make
		// a blank object. So fruit1 has been destroyed.
		Assert.Null(GameObject.Find("fruit1"));
		Assert.NotNull(GameObject.Find("mirror").GetComponent<mirrordg>());

		// Holding the mirror sends OnMouseDrag every frame for 8 s, which runs the belt to x 14.
		game.Play("press mirror\nwait 8");
		Assert.Equal(14f, Game.Position("fruitparent").x, 2);
		Assert.True(GameObject.Find("endpar4").GetComponent<ParticleSystem>().isPlaying);
		Assert.EndsWith("LoadLevel Scene6\n", game.Play("release\nwait 1.1\ntap next next"));
	}

	[Fact]
	public void Scene6_sugar_water_mixer_and_cap_make_the_juice()
	{
		game.Play("fruit 1\nload Scene6\nwait 4.1\npress mirror\nwait 6.3\nrelease\nwait 3.1");
		Assert.Equal("Vector Smart Object copy 13", Game.Sprite("fruit5").spriteName);
		// GetComponent yields null for a missing game script, unlike engine parts, which it
		// creates. So mirrordg has been removed.
		Assert.Null(GameObject.Find("mirror").GetComponent<mirrordg>());

		// After the two sugar drops and waits, sugarscale is at full width and liver2 is enabled.
		game.Play("drag sugar 0 0\nwait 9\ndrag sugar 0 0\nwait 9");
		Assert.Equal(1f, GameObject.Find("sugarscale").transform.localScale.x, 2);
		Assert.True(Game.Enabled("liver2"));

		game.Play("tap liver2 liver 2\nwait 4.1\ntap mixer mixer\nwait 4.3");
		// Once the mixer has run, sugarscale is back to width 0.
		Assert.Equal(0f, GameObject.Find("sugarscale").transform.localScale.x, 2);
		game.Play("tap liver3 liver 3\nwait 5.3\ntap cap capbtn\nwait 4.1");
		Assert.Null(GameObject.Find("destroyobj"));
		Assert.Equal(1f, Game.Sprite("capclose").color.a);

		game.Play("tap liver1 liver 1\nwait 1.1");
		Assert.Equal(0f, Game.Sprite("capclose").color.a);
		Assert.EndsWith("LoadLevel Scene7\n", game.Play("tap next next"));
	}

	[Fact]
	public void Scene7_the_levers_colour_two_rounds_of_bottles()
	{
		// These taps come before the first wait, and clrpar2 does not start playing.
		game.Play("fruit 3\nload Scene7\n" + Levers);
		Assert.Equal("grapes colour", Game.Sprite("f4").spriteName);
		// The grape colour is set on the particles even though they have not played yet.
		Assert.Equal(new Color(123f / 255f, 0, 77f / 255f), GameObject.Find("clrpar2").GetComponent<ParticleSystem>().startColor);
		Assert.False(GameObject.Find("clrpar2").GetComponent<ParticleSystem>().isPlaying);

		game.Play("wait 4.1\n" + Levers);
		Assert.True(GameObject.Find("clrpar2").GetComponent<ParticleSystem>().isPlaying);
		game.Play("wait 4.1");
		Assert.Equal(0.25f, Game.Position("DepthMask2").y, 2);

		// A second round of levers carries bottleparent on to x 10.4.
		game.Play("wait 8.1\n" + Levers + "\nwait 8.1");
		Assert.Equal(10.4f, Game.Position("bottleparent").x, 2);
		Assert.EndsWith("LoadLevel Scene8\n", game.Play("tap next next"));
	}

	[Fact]
	public void Scene8_the_levers_cap_two_rounds_of_bottles()
	{
		game.Play("fruit 4\nload Scene8\nwait 4.1\ntap liver3 liver 3");
		Assert.Equal("orange colour", Game.Sprite("f1").spriteName);
		// Tapping a lever disables only that lever; the others stay enabled.
		Assert.False(Game.Enabled("liver3"));
		Assert.True(Game.Enabled("liver1"));

		game.Play("wait 1.1");
		Assert.Equal(1f, Game.Sprite("cap3").color.a);
		Assert.Equal(0f, Game.Sprite("cap1").color.a);

		game.Play("tap liver1 liver 1\ntap liver2 liver 2\ntap liver4 liver 4\nwait 10.7");
		Assert.Equal(0f, Game.Sprite("cap3").color.a);
		game.Play(Levers + "\nwait 7.1");
		Assert.Equal(8.59f, Game.Position("bottleparent").x, 2);
		Assert.EndsWith("LoadLevel Scene9\n", game.Play("tap next next"));
	}

	[Fact]
	public void Scene9_two_boxes_of_three_bottles_go_on_the_truck()
	{
		// The steps of one box: three bottles, then the box button, then boxclose dragged onto the
		// truck. It is used for the second box.
		string round = "drag bottle1 2.2 -2.3\nwait 3.1\ndrag bottle2 2.2 -2.3\nwait 3.1\ndrag bottle3 2.2 -2.3\ntap box boxbtn\nwait 3.1\ndrag boxclose 10.6 -0.6";
		game.Play("fruit 5\nload Scene9\nwait 4.1");
		Assert.Equal("peach colour", Game.Sprite("s2").spriteName);

		game.Play("drag bottle1 2.2 -2.3\nwait 3.1\ndrag bottle2 2.2 -2.3\nwait 3.1\ndrag bottle3 2.2 -2.3");
		Assert.Equal(1f, Game.Sprite("c3").color.a);
		Assert.True(Game.Enabled("box"));

		game.Play("tap box boxbtn\nwait 3.1\ndrag boxclose 10.6 -0.6\nwait 8.2\n" + round + "\nwait 3.4");
		Assert.Equal(19.64f, Game.Position("truck").x, 2);
		// Scene10 is the last level asked for; the player reports that it has no such scene.
		Assert.EndsWith("LoadLevel Scene10\nScene10 is not part of this project\n", game.Play("tap next next"));
	}
}
