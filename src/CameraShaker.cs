using UnityEngine;
using System.Collections;

public class CameraShaker : MonoBehaviour {

	private bool isShaking = false;
	private float duration = 5.0f;
	public  float magnitude = 0.01f;

    /// <summary>
    /// The flag allows only one Shake coroutine at a time.
    /// </summary>
    public void shake() {
    	if(!isShaking) {
    	    Debug.Log("Start shaking");
    		isShaking = true;
    		StartCoroutine(Shake());
    	}
    }

    /// <summary>
    /// The loop sees the cleared flag on its next frame and then puts the camera back.
    /// </summary>
    public void stopShaking() {
        isShaking = false;
    }

    IEnumerator Shake() {
    	Debug.Log("Shaking");
	    float elapsed = 0.0f;
	    Transform camTransform = Camera.main.transform;
	    Vector3 originalCamPos = camTransform.localPosition;
	 
	    while (isShaking) {
            elapsed += Time.deltaTime;

	        float percentComplete = 0.5f;
	        // With percentComplete fixed at 0.5, 4 × 0.5 − 3 = −1, which clamps to 0, so damper is
	        // 1. Offsets then stay within ±magnitude.
	        float damper = 1.0f - Mathf.Clamp(4.0f * percentComplete - 3.0f, 0.0f, 1.0f);

	        float x = Random.value * 2.0f - 1.0f;
	        float y = Random.value * 2.0f - 1.0f;
	        x *= magnitude * damper;
	        y *= magnitude * damper;
	 
            // This moves the camera that was main when the shake began, not this object. x and y
            // are offset from the original position, and z is kept.
            camTransform.localPosition = new Vector3(originalCamPos.x + x, originalCamPos.y + y, originalCamPos.z);

	        yield return null;
	    }

	 	Debug.Log("Stopped shaking");
	    camTransform.localPosition = originalCamPos;
	}
}
