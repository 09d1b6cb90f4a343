/*
 * Shows the splash object when an object tagged with the saved chosen car collides with this one;
 * other collisions do nothing.
 */
using UnityEngine;
using UnityEngine.UI;

public class BarelSplashController : MonoBehaviour
{
    public GameObject splash;

    void OnCollisionEnter(Collision collision)
    {
        if (collision.gameObject.tag == PlayerPrefWrapper.getChoosenCar())
        {
            Debug.Log("Must see splash!!");
            splash.SetActive(true);
        }
    }
}
