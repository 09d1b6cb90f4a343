/*
 * Gives the car a timed boost. turnNitroOn shows the flames and icon, starts the camera shake and
 * runs a coroutine. The coroutine raises the CarController's top speed and torque, plays the nitro
 * sound, waits waitTime seconds, then undoes each of these. Start hides the flames and icon
 * beforehand.
 */
using System.Collections;
using Velnotia;
using UnityEngine;
using UnityStandardAssets.Vehicles.Car;

[RequireComponent(typeof(CarController))]
public class NitroController : MonoBehaviour
{
    public GameObject[] nitroFlames;

    [SerializeField]
    private int deltaTopSpeed = 300;
    [SerializeField]
    private int deltaTorque;

    public float waitTime = 3f;

    private GameObject nitroIcon;

    void Start()
    {
        // The tag search finds only active objects, so the icon is kept in this field before it is
        // hidden.
        nitroIcon = GameObject.FindGameObjectWithTag("NitroIcon");
        if (nitroIcon != null)
        {
            nitroIcon.SetActive(false);
        }
        foreach (GameObject nitroFlame in nitroFlames)
        {
            nitroFlame.SetActive(false);
        }
    }

    public void turnNitroOn()
    {
        Debug.Log("Nitro turned on");
        foreach (GameObject nitroFlame in nitroFlames)
        {
            nitroFlame.SetActive(true);
        }

        nitroIcon.SetActive(true);
        shakeCamera(true);

        // The coroutine receives the current waitTime, which defaults to 3 seconds.
        StartCoroutine(ApplyAcceleration(waitTime));
    }

    private void turnNitroOff()
    {
        foreach (GameObject nitroFlame in nitroFlames)
        {
            nitroFlame.SetActive(false);
        }

        nitroIcon.SetActive(false);
        shakeCamera(false);
    }

    /// <summary>
    /// The camera shakes while the nitro lasts.
    /// </summary>
    private void shakeCamera(bool on)
    {
        // Searched on every call; without a CameraShaker in the scene the call does nothing.
        CameraShaker cameraShaker = FindObjectOfType<CameraShaker>();
        if (cameraShaker == null)
        {
            return;
        }
        if (on)
        {
            cameraShaker.shake();
        }
        else
        {
            cameraShaker.stopShaking();
        }
    }

    IEnumerator ApplyAcceleration(float waitTime)
    {
        CarController carController = GetComponent<CarController>();
        // Each boost takes back only its own deltas after the wait, so overlapping boosts end at
        // the car's own values.
        carController.m_Topspeed += deltaTopSpeed;
        // deltaTorque defaults to 0, so unless it is set in the inspector, only top speed changes,
        // by 300 by default.
        carController.m_FullTorqueOverAllWheels += deltaTorque;
        if(!AudioManager.GetInstance().isSoundPlaying("Nitro")) {
            AudioManager.GetInstance().playSoundByKey("Nitro");
        }

        yield return new WaitForSeconds(waitTime);

        // Stops the shared sound only if it is still playing, then restores the deltas and hides
        // the effects.
        if(AudioManager.GetInstance().isSoundPlaying("Nitro")) {
           AudioManager.GetInstance().stopSoundByKey("Nitro");
        }

        carController.m_Topspeed -= deltaTopSpeed;
        carController.m_FullTorqueOverAllWheels -= deltaTorque;
        turnNitroOff();
    }
}
