/*
 * Computes coin rewards from the level's numeric name at scene start, also playing the theme and
 * saving the scene name under CoreConfig.LastSceneKey.
 */
using UnityEngine;
using System;
using UnityEngine.UI;

public class RewardSystem : MonoBehaviour
{
    private int[] reward = new int[4]; // reward for levels: 1st 2nd 3rd else

    public int rewardBase = 1000;

    public int rewardDelta = 250;

    void Start()
    {
        AudioController.playTheme();
        PlayerPrefs.SetString(Velnotia.CoreConfig.LastSceneKey, Application.loadedLevelName);
        Debug.Log("Init rewarded system and settting last level name");
        init();
    }

    void OnDestroy()
    {
    }

    public int GetRewardForPlace(int place)
    {
        // place must be 1 to 4; it indexes reward at place - 1.
        return reward[place - 1];
    }

    private void init()
    {
        string currentLevelName = MadLevelManager.MadLevel.currentLevelName;
        Debug.Log("Level name: " + currentLevelName);
        // The level name must be an integer, or Parse throws. With level 4 and the defaults, the
        // rewards are 4000, 3000, 2000 and 1000.
        int currentLevelInteger = Int32.Parse(currentLevelName);
        reward[0] = 3 * rewardBase + currentLevelInteger * rewardDelta;
        reward[1] = 2 * rewardBase + currentLevelInteger * rewardDelta;
        reward[2] = 1 * rewardBase + currentLevelInteger * rewardDelta;
        reward[3] = 0 * rewardBase + currentLevelInteger * rewardDelta;
    }
}
