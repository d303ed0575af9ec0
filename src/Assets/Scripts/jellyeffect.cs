/*
 * Wobbles the object with an elastic ping-pong that squashes x to 0.9 over 0.3 s, with scaleeffect
 * named as the completion callback.
 */
using UnityEngine;

public class jellyeffect : MonoBehaviour
{
	private void Start()
	{
		iTween.ScaleTo(gameObject, iTween.Hash("x", 0.9f, "y", 1f, "time", 0.3f, "easetype", iTween.EaseType.easeOutElastic, "loopType", iTween.LoopType.pingPong, "oncomplete", "scaleeffect", "oncompletetarget", gameObject));
	}

	/// <summary>
	/// Starts a second loop that squashes y to 0.9 over 0.8 s.
	/// </summary>
	private void scaleeffect()
	{
		iTween.ScaleTo(gameObject, iTween.Hash("x", 1f, "y", 0.9f, "time", 0.8f, "easetype", iTween.EaseType.easeOutElastic, "loopType", iTween.LoopType.pingPong));
	}

	private void Update()
	{
	}
}
