/*
 * Lets the player drag an object and drop it on the target that place() names. A drop more than
 * one unit from the target puts the object back where it was picked up, and it stays draggable. A
 * drop near the target removes this script and hands on to the scene script for that kind of
 * object. Fruit also send machineopen on press and machineclose on release to the MirrorScene
 * object.
 */
using UnityEngine;

public class Draggable : MonoBehaviour
{
	Vector3 startposition;

	void OnMouseDown ()
	{
		startposition = transform.position;

		if (name.StartsWith("fruit"))
			FindObjectOfType<MirrorScene>().SendMessage("machineopen");
	}

	void OnMouseDrag ()
	{
		Vector3 point = Camera.main.ScreenToWorldPoint(Input.mousePosition);
		// Only x and y follow the pointer; z is kept so the object's depth does not change while
		// it is dragged.
		transform.position = new Vector3(point.x, point.y, transform.position.z);
	}

	void OnMouseUp ()
	{
		if (name.StartsWith("fruit"))
			FindObjectOfType<MirrorScene>().SendMessage("machineclose");

		// let go away from its place: back to where it was picked up, still draggable
		if (Vector2.Distance(transform.position, GameObject.Find(place()).transform.position) > 1f) {
			transform.position = startposition;
			return;
		}

		// Only this component goes, so the object cannot be dragged again; the rest of the method
		// still runs after this call.
		Destroy(this);

		if (name.StartsWith("bottle")) {
			// BottleBoxScene.counter chooses which set of hint, c and s sprites is shown at full
			// alpha, before backscene runs.
			GameObject.Find("hint"+BottleBoxScene.counter).GetComponent<tk2dSprite>().color = new Color(1,1,1,1);
			GameObject.Find("c"+BottleBoxScene.counter).GetComponent<tk2dSprite>().color = new Color(1,1,1,1);
			GameObject.Find("s"+BottleBoxScene.counter).GetComponent<tk2dSprite>().color = new Color(1,1,1,1);
			FindObjectOfType<BottleBoxScene>().backscene();
		}

		if (name == "boxclose")
			FindObjectOfType<BottleBoxScene>().movebox();

		if (name == "sugar")
			FindObjectOfType<FruitSetupScene>().moveitem();

		if (name.StartsWith("fruit")) {
			// The fruit that was just dropped is skipped by comparing objects, so its own
			// Draggable does not count. backscript runs only when none of the other fruit still
			// has a Draggable: if fruit1 to fruit3 are already placed, dropping fruit4 reaches it.
			for (int i = 1; i <= 4; i++) {
				if (GameObject.Find("fruit"+i) != gameObject && GameObject.Find("fruit"+i).GetComponent<Draggable>() != null)
					return;
			}
			FindObjectOfType<MirrorScene>().backscript();
		}
	}

	// where each dragged thing goes
	string place ()
	{
		if (name.StartsWith("bottle"))
			return "box";
		if (name == "boxclose")
			return "truck";
		if (name == "sugar")
			return "sugarscale";
		// Fruit, and any other name not matched above, go to "mirror".
		return "mirror";
	}
}
