/*
 * Cycles which camera is active: the first call to changeCameraPosition builds a list with the
 * AutoCam object at index 0 followed by attachedCameras, and each call then activates only the
 * next camera in that list. changeToAutoCam works only after that first call and reactivates index
 * 0.
 */
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;
using UnityStandardAssets.Cameras;
using UnityStandardAssets.Vehicles.Car;

public class CameraController : MonoBehaviour {

	private int m_CurrentActiveObject;
	public GameObject[] attachedCameras;
	private GameObject[] allCameras;

	private GameObject autoCam; //my script have to find autocam only once [findobject off type is also slow but it's okay]
	private bool isFirstTime = true;

	public void changeCameraPosition(){
		if (isFirstTime) {
			autoCam = FindObjectOfType<AutoCam> ().gameObject;
			allCameras = new GameObject[attachedCameras.Length+1];
			allCameras [0] = autoCam;
			for (int i = 1; i < allCameras.Length; i++) {
				allCameras [i] = attachedCameras [i - 1];
			}
			isFirstTime = false;
		}
			
		// Wraps to 0, so with two attached cameras (length 3) index 2 goes back to AutoCam.
		int nextActiveObject = m_CurrentActiveObject + 1 >= allCameras.Length ? 0 : m_CurrentActiveObject + 1;

		for (int i = 0; i < allCameras.Length; i++)
		{
			allCameras[i].SetActive(i == nextActiveObject);
		}

		m_CurrentActiveObject = nextActiveObject;
	}

	public void changeToAutoCam(){
		// autoCam and allCameras are set only by the first changeCameraPosition call.
		if (autoCam == null)
			return;

		allCameras [0].gameObject.SetActive (true);
		for (int i = 1; i < allCameras.Length; i++) {
			allCameras [i].gameObject.SetActive (false);
		}
		m_CurrentActiveObject = 0;
	}
}
