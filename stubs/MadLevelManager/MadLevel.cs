// Stand-in for Mad Level Manager: levels load by scene name, and level properties are kept in PlayerPrefs.
using UnityEngine;

namespace MadLevelManager
{
    public static class MadLevel
    {
        public static string currentLevelName { get { return Application.loadedLevelName; } }

        public static void LoadLevelByName(string levelName) { Application.LoadLevel(levelName); }

        public static AsyncOperation LoadLevelByNameAsync(string levelName) { return Application.LoadLevelAsync(levelName); }
    }

    public static class MadLevelProfile
    {
        public static void SetLevelBoolean(string levelName, string property, bool value)
        {
            PlayerPrefs.SetInt("madlevel_" + levelName + "_" + property, value ? 1 : 0);
        }

        public static void SetCompleted(string levelName, bool completed) { SetLevelBoolean(levelName, "completed", completed); }
    }
}
