/*
 * Has no effect at runtime, since its only method, Start, is empty.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using MadLevelManager;

public class LoadingScript : MonoBehaviour
{
    void Start()
    {
    }
}
