/*
 * Delays half a second, rotates the object with iTween, then removes its own component, tracking
 * progress through a static flag.
 */
using System.Collections;
using UnityEngine;

public class SlideEffect : MonoBehaviour
{
	/// <summary>
	/// Shared by every SlideEffect: slideEffect sets it to false when it starts, and rotateDone
	/// sets it back to true.
	/// </summary>
	public static bool isSlideEffectDone = true;

	private float angle;

	private float time;

	private float speed;

	private string axis;

	public SlideEffect(float angle, float time, float speed, string axis)
	{
		this.angle = angle;
		this.time = time;
		this.axis = axis;
		this.speed = speed;
	}

	private void Start()
	{
	}

	/// <summary>
	/// Waits 0.5 s, starts a rotation about the named axis with rotateDone as the completion
	/// callback, waits the rotation time, then destroys this component.
	/// </summary>
	private IEnumerator slideEffect(float angle, float time, float speed, string axis)
	{
		isSlideEffectDone = false;
		yield return new WaitForSeconds(0.5f);
		iTween.RotateTo(gameObject, iTween.Hash(axis, angle, "time", time, "speed", speed, "onComplete", "rotateDone", "onCompleteTarget", gameObject));
		yield return new WaitForSeconds(time);
		Destroy(gameObject.GetComponent<SlideEffect>());
	}

	public static void rotateDone()
	{
		isSlideEffectDone = true;
	}

	~SlideEffect()
	{
		angle = 0f;
		speed = 0f;
		time = 0f;
		axis = null;
	}

	private void Update()
	{
	}
}
