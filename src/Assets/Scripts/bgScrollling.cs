/*
 * Scrolls the renderer's main texture sideways by moving its offset over time, starts two named
 * particle systems drawn at sorting order 50, and puts the original offset back on disable.
 */
using UnityEngine;

public class bgScrollling : MonoBehaviour
{
	public float speed;

	private Vector2 savedOffset;

	private void Start()
	{
		// sharedMaterial is the material asset used by every renderer that shares it, so the
		// offset is saved here for OnDisable to restore.
		savedOffset = GetComponent<Renderer>().sharedMaterial.GetTextureOffset("_MainTex");
		GameObject.Find("collision").GetComponent<ParticleSystem>().GetComponent<Renderer>().sortingOrder = 50;
		GameObject.Find("collision").GetComponent<ParticleSystem>().Play();
		GameObject.Find("partical1").GetComponent<ParticleSystem>().GetComponent<Renderer>().sortingOrder = 50;
		GameObject.Find("partical1").GetComponent<ParticleSystem>().Play();
	}

	private void Update()
	{
		// Wraps into [0, 1); for example Time.time 12 s with speed 0.1 gives 1.2, which becomes
		// 0.2.
		float x = Mathf.Repeat(Time.time * speed, 1f);
		Debug.Log("X1 :" + x);
		Vector2 offset = new Vector2(x, 0f);
		GetComponent<Renderer>().sharedMaterial.SetTextureOffset("_MainTex", offset);
	}

	private void OnDisable()
	{
		GetComponent<Renderer>().sharedMaterial.SetTextureOffset("_MainTex", savedOffset);
	}
}
