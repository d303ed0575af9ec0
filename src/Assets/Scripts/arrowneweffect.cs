using UnityEngine;

public class arrowneweffect : MonoBehaviour
{
	private void Start()
	{
		iTween.MoveTo(base.gameObject, iTween.Hash("position", new Vector3(base.gameObject.transform.position.x - 0.2f, base.gameObject.transform.position.y - 0.2f, 0f), "easeType", iTween.EaseType.easeOutSine, "time", 0.5f, "loopType", iTween.LoopType.pingPong));
	}
}
