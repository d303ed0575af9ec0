/*
 * Checks the tween rules the scenes depend on, using one "box" object. Receiver gathers its
 * private done and counted calls, which arrive by SendMessage, into a list shared with the test.
 * Engine.Run turns seconds into whole frames of 0.02 s, so every checked time falls on a frame.
 */
using System.Collections.Generic;
using UnityEngine;
using Xunit;

// The rules of the iTween replacement that the scenes rest on.
public class iTweenTests
{
	readonly GameObject box;
	/// <summary>
	/// The same list instance is handed to Receiver in the constructor.
	/// </summary>
	readonly List<object> messages = new List<object>();

	public class Receiver : MonoBehaviour
	{
		public List<object> messages;

		void done() => messages.Add("done");

		void counted(int number) => messages.Add(number);
	}

	public iTweenTests()
	{
		// The scene and the pending tweens and invokes are static, so each test clears them before
		// making box.
		Engine.Clear();
		box = new GameObject("box");
		box.AddComponent<Receiver>().messages = messages;
	}

	[Fact]
	public void A_tween_waits_its_delay_then_takes_its_time_or_its_distance_over_speed()
	{
		box.transform.position = new Vector3(0f, 0f, 3f);
		// The keys are given in mixed case ("X", "Delay", "easeType") and are expected to match
		// anyway. z is not given, so it stays at 3.
		iTween.MoveTo(box, iTween.Hash("X", 4f, "y", 2f, "time", 1f, "Delay", 0.5f, "easeType", iTween.EaseType.linear));
		// With speed and no time, the duration is distance over speed: 90 / 45 = 2 s. The turn is
		// therefore not done at 1.5 s and done at 2 s.
		iTween.RotateTo(box, iTween.Hash("z", -90f, "speed", 45f));
		Engine.Run(0.5f);
		Assert.Equal(new Vector3(0f, 0f, 3f), box.transform.position);

		Engine.Run(0.5f);
		// With linear easing the move starts at 0.5 s, so at 1 s it is half way: x 2.
		Assert.Equal(2f, box.transform.position.x, 3);

		Engine.Run(0.5f);
		Assert.Equal(new Vector3(4f, 2f, 3f), box.transform.position);
		Assert.NotEqual(-90f, box.transform.localRotation.eulerAngles.z);

		Engine.Run(0.5f);
		Assert.Equal(-90f, box.transform.localRotation.eulerAngles.z);
	}

	[Fact]
	public void Islocal_moves_against_the_parent_and_without_it_in_the_world()
	{
		GameObject parent = new GameObject("parent");
		parent.transform.position = new Vector3(5f, 0f);
		box.transform.parent = parent.transform;
		iTween.MoveTo(box, iTween.Hash("x", 1f, "islocal", true, "time", 0.1f));
		Engine.Run(0.1f);
		// With islocal, x 1 is measured from the parent at 5, giving world x 6. Without it, x 1 is
		// the world position.
		Assert.Equal(6f, box.transform.position.x);

		iTween.MoveTo(box, iTween.Hash("x", 1f, "time", 0.1f));
		Engine.Run(0.1f);
		Assert.Equal(1f, box.transform.position.x);
	}

	[Fact]
	public void Oncomplete_goes_with_its_params_to_its_target_else_to_the_tweened_object()
	{
		GameObject other = new GameObject("other");
		// The completion goes to oncompletetarget with 3 as its argument. ScaleTo's "onComplete",
		// with no target, goes to box itself. Their order, 3 then "done", follows their end times
		// of 0.1 s and 0.2 s.
		iTween.MoveTo(other, iTween.Hash("x", 1f, "time", 0.1f, "oncomplete", "counted", "oncompleteparams", 3, "oncompletetarget", box));
		iTween.ScaleTo(box, iTween.Hash("x", 2f, "time", 0.2f, "onComplete", "done"));
		Engine.Run(0.3f);
		Assert.Equal(new object[] { 3, "done" }, messages);
	}

	[Fact]
	public void Loops_repeat_with_oncomplete_at_the_end_of_every_run()
	{
		iTween.MoveTo(box, iTween.Hash("x", 1f, "time", 0.1f, "looptype", iTween.LoopType.pingPong, "oncomplete", "done"));
		iTween.ScaleTo(box, iTween.Hash("x", 3f, "time", 0.1f, "looptype", iTween.LoopType.loop));
		Engine.Run(0.1f);
		// At 0.1 s both loops have reached their end.
		Assert.Equal(1f, box.transform.position.x);
		Assert.Equal(3f, box.transform.localScale.x);

		Engine.Run(0.1f);
		// pingPong runs back, reaching x 0 at 0.2 s.
		Assert.Equal(0f, box.transform.position.x);
		Engine.Run(0.02f);
		// loop restarts from the start scale of 1: one frame in, 1 + 2 × 0.02 / 0.1 = 1.4.
		Assert.Equal(1.4f, box.transform.localScale.x, 3);
		Engine.Run(0.08f);
		// The move completes at 0.1 s, 0.2 s and 0.3 s, one "done" for each run.
		Assert.Equal(3, messages.Count);
	}

	[Fact]
	public void A_new_tween_replaces_one_of_its_kind_and_stop_ends_all()
	{
		iTween.MoveTo(box, iTween.Hash("x", 1f, "time", 0.1f, "oncomplete", "done"));
		// A second MoveTo replaces the first, so x stays 0 and the first one's "done" never fires.
		// The RotateTo is another kind and runs alongside.
		iTween.MoveTo(box, iTween.Hash("y", 1f, "time", 0.1f));
		iTween.RotateTo(box, iTween.Hash("z", 10f, "time", 0.1f));
		Engine.Run(0.1f);
		Assert.Equal(new Vector3(0f, 1f), box.transform.position);
		Assert.Equal(10f, box.transform.localRotation.eulerAngles.z);
		Assert.Empty(messages);

		iTween.MoveTo(box, iTween.Hash("x", 1f, "time", 0.1f, "oncomplete", "done"));
		iTween.ScaleTo(box, iTween.Hash("x", 2f, "time", 0.1f));
		// Stop ends every tween on box before any frame runs, so nothing moves or scales.
		iTween.Stop(box);
		Engine.Run(0.1f);
		Assert.Equal(new Vector3(0f, 1f), box.transform.position);
		Assert.Equal(1f, box.transform.localScale.x);
		Assert.Empty(messages);
	}

	[Theory]
	[InlineData(iTween.EaseType.linear)]
	[InlineData(iTween.EaseType.easeOutSine)]
	[InlineData(iTween.EaseType.easeOutBounce)]
	[InlineData(iTween.EaseType.easeOutElastic)]
	[InlineData(iTween.EaseType.easeInBack)]
	[InlineData(iTween.EaseType.easeInOutElastic)]
	[InlineData(iTween.EaseType.easeInElastic)]
	[InlineData(iTween.EaseType.spring)]
	public void Each_ease_ends_on_its_target(iTween.EaseType ease)
	{
		// 0.5 s is 25 frames. Every ease must be off the target one frame early and exactly on it
		// at the end.
		iTween.MoveTo(box, iTween.Hash("x", 2f, "time", 0.5f, "easetype", ease));
		Engine.Run(0.48f);
		Assert.NotEqual(2f, box.transform.position.x);
		Engine.Run(0.02f);
		Assert.Equal(2f, box.transform.position.x);
	}
}
