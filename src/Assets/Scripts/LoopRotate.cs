using UnityEngine;

public class LoopRotate : MonoBehaviour
{
	private void Start()
	{
		gameObject.transform.Rotate(new Vector3(0f, 0f, 0f));
		iTween.RotateTo(gameObject, iTween.Hash("z", -1080f, "loopType", iTween.LoopType.loop, "speed", 100f, "easeType", iTween.EaseType.linear));
	}

	private void Update()
	{
	}
}
