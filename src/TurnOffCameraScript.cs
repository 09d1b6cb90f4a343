/*
 * Disables the scene's AutoCam, found once at start, when a collider whose grandparent carries the
 * chosen car's tag enters this trigger.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityStandardAssets.Cameras;

public class TurnOffCameraScript : MonoBehaviour
{

    AutoCam camera;

	// Use this for initialization
	void Start ()
	{
        camera = (AutoCam)FindObjectOfType(typeof(AutoCam));
	}

	
	void OnTriggerEnter(Collider other) {
	    if(other.transform.parent.transform.parent.tag == PlayerPrefWrapper.getChoosenCar()) {
            camera.enabled = false;
        }
	}
}
