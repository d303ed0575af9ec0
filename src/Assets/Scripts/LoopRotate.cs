/*
 * Spins the object about z without stopping: iTween turns it to -1080 degrees (three turns) at
 * speed 100 with linear easing, looping.
 */
using UnityEngine;

public class LoopRotate : MonoBehaviour
{
	private void Start()
	{
		gameObject.transform.Rotate(Vector3.zero);
		iTween.RotateTo(gameObject, iTween.Hash("z", -1080f, "loopType", iTween.LoopType.loop, "speed", 100f, "easeType", iTween.EaseType.linear));
	}

	private void Update()
	{
	}
}
