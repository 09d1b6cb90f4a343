/*
 * Nitro pickup: when the bottom collider of the chosen car enters it, that car's NitroController
 * boosts, and the pickup destroys itself 0.1 seconds later.
 */
using UnityEngine;

public class NitroSpawn : MonoBehaviour
{
    private void OnTriggerEnter(Collider other)
    {
        if (other.transform.parent.transform.parent.tag == PlayerPrefWrapper.getChoosenCar() && other.name == "ColliderBottom")
        {
            NitroController nitroController = other.transform.parent.transform.parent.GetComponentInChildren<NitroController>();
            Debug.Log("NitroSpawn: " + other.transform.parent.transform.parent.name);
            nitroController.turnNitroOn();
            Destroy(gameObject, 0.1f);
        }
    }
}
