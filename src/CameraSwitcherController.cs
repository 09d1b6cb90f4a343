using UnityEngine;
using UnityEngine.EventSystems;
using UnityStandardAssets.Vehicles.Car;

public class CameraSwitcherController : MonoBehaviour ,IPointerClickHandler {

	private CameraController cameraController; //saving time, allows to control camera manager

	/// <summary>
	/// Each click moves to the next camera.
	/// </summary>
	public void OnPointerClick(PointerEventData data){
		Debug.Log("Click the button to change camera");

		// Found once, on the first click, on the object carrying CarUserControl.
		if (cameraController == null) {
			cameraController = FindObjectOfType<CarUserControl> ().GetComponent<CameraController> ();
		}

		//change the camera position
		cameraController.changeCameraPosition ();


	}
}
