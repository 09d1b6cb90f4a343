using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Spinner platform with cars.
/// </summary>
public class PlatformSpinner : MonoBehaviour
{

    /// <summary>
    /// Rotation speed in degrees per second around the local forward axis.
    /// </summary>
    public int speed = 10;

	// Update is called once per frame
	void Update ()
	{
        //rotation code
        transform.Rotate(Vector3.forward, Time.deltaTime * speed);
    }
}
