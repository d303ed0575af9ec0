using UnityEngine;

public class dropscript : MonoBehaviour
{
	// a tap lets the fruit fall and counts it; the scene takes this script off
	void OnMouseDown ()
	{
		GetComponent<Rigidbody2D>().constraints = RigidbodyConstraints2D.None;
		GetComponent<Rigidbody2D>().constraints = RigidbodyConstraints2D.FreezeRotation;

		FruitIntroScene.counter++;
		FindObjectOfType<FruitIntroScene>().fuitscounter(gameObject.name);
	}
}
