using UnityEngine;

public class BaloonMover : MonoBehaviour {

	Vector3 dir;
	float speed;

	float timeForMoving;
	float timeLimit = 7;

	// Use this for initialization
	void Start () {
		for (int i = 0; i < 3; i++) {
			dir[i] = Random.Range (-5f, 5f);
		}
		// Normalized so speed alone sets the pace.
		dir.Normalize ();

		// Integer overload of Random.Range, so speed is 3 or 4 because the upper bound is
		// exclusive.
		speed = Random.Range (3, 5);
	}
	
	// Update is called once per frame
	void Update () {
		timeForMoving += Time.deltaTime;
		if (timeForMoving > timeLimit) {
			dir[1] *= -1; //open this for up and down
			timeForMoving = 0;
		}

		transform.position += speed * dir * Time.deltaTime;
	}
}
