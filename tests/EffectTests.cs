/*
 * Puts each effect script on a fresh object through the player's "add" command and checks
 * positions, rotations, scales and texture offsets after set waits. Each wait is run as whole
 * frames of 0.02 s.
 */
using UnityEngine;
using Xunit;

// The effect scripts, each put on an object as a scene would.
public class EffectTests
{
	readonly Game game = new Game();

	public EffectTests()
	{
		// The engine's scene and invokes are static and shared by every test, so each test starts
		// from an empty scene.
		Engine.Clear();
	}

	[Fact]
	public void The_arrows_move_there_and_back()
	{
		// 0.52 s is 26 frames. The asserts fix where each arrow is after that time, and that the
		// left arrow is back at 0 after a further 0.5 s.
		game.Play("add left LeftArrowEffect\nadd right rightarrow\nadd corner arrowneweffect\nwait 0.52");
		Assert.Equal(0.2f, Game.Position("left").x, 3);
		Assert.Equal(-0.2f, Game.Position("right").x, 3);
		Assert.Equal(new Vector3(-0.2f, -0.2f), Game.Position("corner"));

		game.Play("wait 0.5");
		Assert.Equal(0f, Game.Position("left").x, 3);
	}

	[Fact]
	public void The_wheels_spin()
	{
		game.Play("add wheel LoopRotate\nadd sun Rotation\nwait 1.02");
		Assert.Equal(-100f, GameObject.Find("wheel").transform.localRotation.eulerAngles.z, 1);
		Assert.Equal(5f - 20f, GameObject.Find("sun").transform.localRotation.eulerAngles.z, 1);

		game.Play("wait 10.8");
		// After another 10.8 s the wheel's angle reads the same as at 1.02 s.
		Assert.Equal(-100f, GameObject.Find("wheel").transform.localRotation.eulerAngles.z, 1);
	}

	[Fact]
	public void The_buttons_pulse_and_jelly_takes_over_on_its_first_beat()
	{
		game.Play("add button ScaleBtnEffect\nadd jelly jellyeffect\nwait 0.32");
		// At 0.32 s jelly has already scaled, while the button is only checked at 0.52 s.
		Assert.Equal(new Vector3(0.9f, 1f, 1f), GameObject.Find("jelly").transform.localScale);

		game.Play("wait 0.2");
		Assert.Equal(new Vector3(1.1f, 1.1f, 1f), GameObject.Find("button").transform.localScale);

		game.Play("wait 0.6");
		Assert.Equal(new Vector3(1f, 0.9f, 1f), GameObject.Find("jelly").transform.localScale);
	}

	[Fact]
	public void The_clouds_drift_left()
	{
		game.Play("add cloud ScrollScript\nwait 1");
		Assert.Equal(-3f, Game.Position("cloud").x, 3);
	}

	[Fact]
	public void The_background_scrolls_its_texture_and_plays_its_particles()
	{
		game.Play("add background bgScrollling");
		// The speed is set before any frame runs, so the script's first Start and Update already
		// use 0.25.
		GameObject.Find("background").GetComponent<bgScrollling>().speed = 0.25f;
		Material material = GameObject.Find("background").GetComponent<Renderer>().sharedMaterial;
		game.Play("wait 1");
		float offset = material.GetTextureOffset("_MainTex").x;
		game.Play("wait 1");
		// One more second adds 0.25 to the offset, wrapped into 0 to 1; for example, 0.9 becomes
		// 0.15.
		Assert.Equal(Mathf.Repeat(offset + 0.25f, 1f), material.GetTextureOffset("_MainTex").x, 3);
		Assert.True(GameObject.Find("partical1").GetComponent<ParticleSystem>().isPlaying);
		Assert.Equal(50, GameObject.Find("collision").GetComponent<Renderer>().sortingOrder);

		Object.Destroy(GameObject.Find("background"));
		// The destroyed object goes at the end of the next frame, and the offset then reads 0.
		game.Play("wait 0.02");
		Assert.Equal(0f, material.GetTextureOffset("_MainTex").x);
	}
}
