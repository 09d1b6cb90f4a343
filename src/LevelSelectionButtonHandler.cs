/*
 * Button handler that loads the scene named by CoreConfig.FirstSceneName asynchronously through
 * MadLevel.
 */
using UnityEngine;
using UnityEngine.UI;
using MadLevelManager;
using UIController;
using UnityEngine.Events;
using Velnotia;

public class LevelSelectionButtonHandler : MonoBehaviour
{

    public void GoToMainMenu()
    {
        MadLevel.LoadLevelByNameAsync(CoreConfig.FirstSceneName);
    }
}
