using UnityEngine;

public class FruitSelection : MonoBehaviour
{
	// 1 apple, 2 blueberry, 3 grapes, 4 orange, 5 peach: set on the selection screen
	public static int selectcounter;
}
