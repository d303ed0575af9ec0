/*
 * Fetches the object's tk2dTextMesh at Start and keeps it in timer; seconds start at 50.
 */
using UnityEngine;

public class TimeHandler : MonoBehaviour
{
	public float f_Seconds = 50f;

	public float f_Munites;

	public float f_Miliseconds;

	private tk2dTextMesh timer;

	private void Start()
	{
		timer = gameObject.GetComponent<tk2dTextMesh>();
	}

	private void Update()
	{
	}
}
