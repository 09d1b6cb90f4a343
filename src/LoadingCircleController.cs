/*
 * Animates a loading circle: every `time` seconds it shows the next of three overlay objects, and
 * on the fourth tick hides them all and starts over.
 */
using UnityEngine;

public class LoadingCircleController : MonoBehaviour
{
	public GameObject[] overlay;
	public float time = 1f;

	private int index = 0;
	private float timePassed = 0;

	void Start ()
	{
		foreach (GameObject go in overlay) {
			go.SetActive (false);
		}
	}

	void Update ()
	{
		timePassed += Time.deltaTime;
		if (timePassed > time) {
			timePassed = timePassed - time;
			if (index == 3) {
				index = 0;
				foreach (GameObject go in overlay) {
					go.SetActive (false);
				}
			} else {
				overlay [index].SetActive (true);
				index++;
			}
		}
	}
}
