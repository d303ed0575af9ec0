/*
 * Tilts the object 5 degrees about z, then turns it linearly toward -15000 degrees at speed 20 as
 * one long spin.
 */
using UnityEngine;

public class Rotation : MonoBehaviour
{
	private void Start()
	{
		gameObject.transform.Rotate(new Vector3(0f, 0f, 5f));
		iTween.RotateTo(gameObject, iTween.Hash("z", -15000f, "speed", 20f, "easeType", iTween.EaseType.linear));
	}

	private void Update()
	{
	}
}
