using UnityEngine;

public class NitroActor : MonoBehaviour
{

	// Use this for initialization
	void Start ()
	{
	
	}
	
	// Update is called once per frame
	void Update ()
	{
		// Turns to face the same way as the camera every frame.
		transform.forward = Camera.main.transform.forward;
	}
}
