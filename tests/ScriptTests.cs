/*
 * Drives Draggable, dropscript and mirrordg inside the scenes, through press, move, release, drag
 * and tap commands. It checks the return to the start point, the hand-on after a good drop, and
 * single counting.
 */
using UnityEngine;
using Xunit;

// Draggable, dropscript and mirrordg, as the scenes add them.
public class ScriptTests
{
	readonly Game game = new Game();

	[Fact]
	public void Draggable_let_go_away_goes_back_and_on_its_place_hands_on_once()
	{
		game.Play("fruit 1\nload Scene9\nwait 4.1\npress bottle1\nmove 0 2\nwait 0.02");
		// Move subtracts the camera position and ScreenToWorldPoint adds it back, so after one
		// frame the bottle sits at the world point (0, 2).
		Assert.Equal(new Vector3(0f, 2f), Game.Position("bottle1"));

		game.Play("release");
		// (0, 2) is more than one unit from the box, so the bottle returns to its start x of -2.88
		// and keeps its Draggable.
		Assert.Equal(-2.88f, Game.Position("bottle1").x, 2);
		Assert.NotNull(GameObject.Find("bottle1").GetComponent<Draggable>());

		game.Play("drag bottle1 2.2 -2.3");
		// After the first good drop, s1 is lit, s2 is still hidden and the counter reads 2.
		Assert.Equal(2, BottleBoxScene.counter);
		Assert.Equal(1f, Game.Sprite("s1").color.a);
		Assert.Equal(0f, Game.Sprite("s2").color.a);

		game.Play("drag bottle2 2.2 -2.3");
		// bottle2 is dropped without the 3.1 s wait, and the counter stays at 2.
		Assert.Equal(2, BottleBoxScene.counter);
	}

	[Fact]
	public void Fruit_machine_opens_on_a_press_and_takes_the_fourth_fruit_last()
	{
		game.Play("fruit 2\nload Scene5\nwait 4.1\npress fruit1\nwait 0.4");
		// Pressing a fruit sends machineopen, which lifts the mirror to y 1.098 within 0.4 s.
		Assert.Equal(1.098f, Game.Position("mirror").y, 2);

		game.Play("release\nwait 0.4\ndrag fruit1 -0.5 0.4\ndrag fruit2 -0.5 0.4\ndrag fruit3 -0.5 0.4\nwait 2.1");
		Assert.Equal(0.513f, Game.Position("mirror").y, 2);
		// Three fruit placed: the camera waits at x 3.91. It moves on to 9.2 only after the
		// fourth.
		Assert.Equal(3.91f, Game.Position("tk2dCamera").x, 2);

		game.Play("drag fruit4 -0.5 0.4\nwait 2.1");
		Assert.Equal(9.2f, Game.Position("tk2dCamera").x, 2);
	}

	[Fact]
	public void A_fruit_tapped_twice_counts_once()
	{
		game.Play("fruit 4\nload Scene3\nwait 9.1\ntap fruit1\ntap fruit1");
		Assert.Equal(1, FruitIntroScene.counter);
		// The first tap removes dropscript, so the second tap reaches nothing.
		Assert.Null(GameObject.Find("fruit1").GetComponent<dropscript>());
	}

	[Fact]
	public void Holding_the_mirror_runs_the_belt_and_letting_go_stops_it()
	{
		game.Play("fruit 3\nload Scene6\nwait 4.1\npress mirror\nwait 1");
		Assert.True(GameObject.Find("beltani").GetComponent<tk2dSpriteAnimator>().playing);
		Assert.Equal(1f, Game.Position("fruitparent").x, 1);

		game.Play("release\nwait 1");
		Assert.False(GameObject.Find("a3").GetComponent<tk2dSpriteAnimator>().playing);
		// After the release the belt stops, fruitparent stays at x 1 and mirrordg remains.
		Assert.Equal(1f, Game.Position("fruitparent").x, 1);
		Assert.NotNull(GameObject.Find("mirror").GetComponent<mirrordg>());
	}
}
