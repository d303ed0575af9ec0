/*
 * Lets the player drag this object with the pointer, keeping its own z, and starts the belt on
 * press and stops it on release, using the MirrorScene if one exists, otherwise the
 * FruitSetupScene.
 */
using UnityEngine;

public class mirrordg : MonoBehaviour
{
	// holding the mirror runs the belt, letting go stops it
	void OnMouseDown ()
	{
		if (FindObjectOfType<MirrorScene>() != null)
			FindObjectOfType<MirrorScene>().beltaniplay();
		else
			FindObjectOfType<FruitSetupScene>().beltaniplay();
	}

	void OnMouseDrag ()
	{
		Vector3 point = Camera.main.ScreenToWorldPoint(Input.mousePosition);
		transform.position = new Vector3(point.x, point.y, transform.position.z);
	}

	void OnMouseUp ()
	{
		if (FindObjectOfType<MirrorScene>() != null)
			FindObjectOfType<MirrorScene>().beltanistop();
		else
			FindObjectOfType<FruitSetupScene>().beltanistop();
	}
}
