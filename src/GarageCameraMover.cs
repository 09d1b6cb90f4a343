/*
 * Moves the main camera along a child Bezier curve and blends its rotation from the rotation
 * captured at Start to destinationRot, driven by a progress value t kept in 0..1.
 * StartMovingTowards advances t to 1 and StartMovingBackwards rewinds it to 0; reaching either end
 * stops the motion, clamps t and fires the matching callback.
 */
using UnityEngine;
using System;
using Velnotia;

public class GarageCameraMover : MonoBehaviour
{

	public float camSpeedPercents = 0.1f;
	public Vector3 destinationRot;

	public Action onMoveTowardsDone;
	public Action onMoveBackwardsDone;


	private Camera mainCam;
	private Quaternion initialRot;
	private float t = 0f;
	private bool moveTowards = false;
	private bool moveBackwards = false;
	private BezierCurve path;


	void Start ()
	{
		mainCam = Camera.main;
		initialRot = mainCam.transform.rotation;
		path = GetComponentInChildren<BezierCurve> ();
	}

	void Update ()
	{
		if (moveTowards || moveBackwards) {
			// Progress changes by camSpeedPercents per second, so at 0.1 a full trip takes 10
			// seconds.
			float deltaT = Time.deltaTime * camSpeedPercents;
			if (moveBackwards) {
				deltaT = -deltaT;
			}
			incT (deltaT);
			mainCam.transform.position = path.GetPoint (t);
			mainCam.transform.rotation = Quaternion.Lerp (initialRot, Quaternion.Euler (destinationRot), t);
		}
	}

	private void incT (float val)
	{
		t += val;

		if (t > 1f) {
			moveTowards = false;
			t = 1f;
			if (onMoveTowardsDone != null) {
				onMoveTowardsDone ();
			}
		}

		if (t < 0) {
			moveBackwards = false;
			t = 0;
			if (onMoveBackwardsDone != null) {
				onMoveBackwardsDone ();
			}
		}
	}

	public void StartMovingTowards ()
	{
		moveTowards = true;
		moveBackwards = false;
	}

	public void StartMovingBackwards ()
	{				
		moveBackwards = true;
		moveTowards = false;
	}
    
}
