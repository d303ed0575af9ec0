/*
 * Wobbles the object with a spring ping-pong that squashes x to 0.85 over 0.8 s, with scaleeffect
 * named as the completion callback.
 */
using UnityEngine;

public class scale2 : MonoBehaviour
{
	private void Start()
	{
		iTween.ScaleTo(gameObject, iTween.Hash("x", 0.85f, "y", 1f, "time", 0.8f, "easetype", iTween.EaseType.spring, "loopType", iTween.LoopType.pingPong, "oncomplete", "scaleeffect", "oncompletetarget", gameObject));
	}

	/// <summary>
	/// Starts a second loop that squashes y to 0.85 at the same pace.
	/// </summary>
	private void scaleeffect()
	{
		iTween.ScaleTo(gameObject, iTween.Hash("x", 1f, "y", 0.85f, "time", 0.8f, "easetype", iTween.EaseType.spring, "loopType", iTween.LoopType.pingPong));
	}

	private void Update()
	{
	}
}
