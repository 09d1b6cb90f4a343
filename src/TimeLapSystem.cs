/*
 * Times the race and finishes it. Until the chosen car enters this trigger, Update adds frame time
 * to time and shows it. On entry it awards stars and coins for the place RoadLine reports,
 * switches the camera to auto mode, disables the race buttons, shows the finish screen and starts
 * fading the car audio. Later entries do nothing.
 */
using UnityEngine;
using UnityStandardAssets.Vehicles.Car;
using UnityEngine.UI;
using UIController;
using MadLevelManager;
using Velnotia;
using System;
using UnityEngine.SceneManagement;

public class TimeLapSystem : MonoBehaviour
{

    public float time = 0;
    private bool isCrossTheLine = false;

    private WorldUIController worldUIController;
    public Text timeField;

    private RoadLine roadLine;

    private bool fadeSoundOut;

    // Use this for initialization
    void Start()
    {
        worldUIController = FindObjectOfType<WorldUIController>();
        // Car audio starts at 0.3 of full volume, and the finish fade runs down from this shared
        // value.
        CarAudio.globalVolumeMultiplier = 0.3f;
        Debug.Log("TimeLapSystem start()");
    }

    void OnDestroy()
    {
        Debug.Log("TimeLapSystem destroyed");
    }

    // Update is called once per frame
    void Update()
    {
        if (!isCrossTheLine)
        {
            time += Time.deltaTime;
            worldUIController.SetTimeField(time);
        }
        float volume = CarAudio.globalVolumeMultiplier;
        if (fadeSoundOut) 
        {
            // The step is per frame, not per second: from 0.3 it takes 180 frames, which is three
            // seconds at 60 frames per second.
            volume -= 0.0016666667f;
            if (volume < 0f) {
                volume = 0f;
                fadeSoundOut = false;
            }
            CarAudio.globalVolumeMultiplier = volume;
        }

    }

    void OnTriggerEnter(Collider other)
    {
        // Compares the root object's tag, so any collider of the player's car counts; the flag
        // makes later entries do nothing.
        if (!isCrossTheLine && other.transform.root.tag.Equals(PlayerPrefWrapper.getChoosenCar()))
        {
            isCrossTheLine = true;
            if(roadLine == null) {
                roadLine = FindObjectOfType<RoadLine>();
            }
            SetStarsToMadLevelDependsOnPosition();
            SetUpRewardForUserAccount(roadLine.GetUserPosiition());
            SetUpAutoCam();
            worldUIController.setDisenabledRaceButtons();
            worldUIController.ShowFinishScreen();
            fadeSoundOut = true;
            Debug.Log("Start fade out car sound");
        }
    }

    private void SetUpAutoCam()
    {
        // Expects one CarUserControl whose object also carries the CameraController.
        CarUserControl carUserControl = FindObjectOfType<CarUserControl>();
        CameraController cameraController = carUserControl.GetComponent<CameraController>();
        cameraController.changeToAutoCam();
    }

    private void SetUpRewardForUserAccount(int userPosition)
    {
        RewardSystem rewardSystem = FindObjectOfType<RewardSystem>();
        int olderAmountCoins = PlayerPrefWrapper.getCoins();
        // With second place on level 4 and RewardSystem's defaults, 3000 coins are added to the
        // saved total.
        int reward = rewardSystem.GetRewardForPlace(userPosition);
        int newAmoutnCoins = olderAmountCoins + reward;
        PlayerPrefWrapper.setCoins(newAmoutnCoins);
    }

    private void SetStarsToMadLevelDependsOnPosition()
    {
        if(roadLine == null) {
            roadLine = FindObjectOfType<RoadLine>();
        }
        int userPostitoin = roadLine.GetUserPosiition();

        string currentLevelName = MadLevelManager.MadLevel.currentLevelName;
        Debug.Log("Current level mad name: " + currentLevelName);

        // Place 1 sets all three stars, 2 sets the first two and 3 sets the first; any other place
        // sets none and does not mark the level completed here. Stars are only ever set, never
        // cleared, so a worse finish keeps earlier stars.
        if (userPostitoin == 1) {
            MadLevelProfile.SetLevelBoolean(currentLevelName, "star_1", true);
            MadLevelProfile.SetLevelBoolean(currentLevelName, "star_2", true);
            MadLevelProfile.SetLevelBoolean(currentLevelName, "star_3", true);
            MadLevelProfile.SetCompleted(currentLevelName, true);
            
        }
        else if (userPostitoin == 2)
        {
            MadLevelProfile.SetLevelBoolean(currentLevelName, "star_1", true);
            MadLevelProfile.SetLevelBoolean(currentLevelName, "star_2", true);
            MadLevelProfile.SetCompleted(currentLevelName, true);
        }
        else if (userPostitoin == 3)
        {
            MadLevelProfile.SetLevelBoolean(currentLevelName, "star_1", true);
            MadLevelProfile.SetCompleted(currentLevelName, true);
        }
    }
}
