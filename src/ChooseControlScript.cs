/*
 * Button handlers that store the control scheme (tilt or touch) and the speed unit (KPH or MPH)
 * through PlayerPrefWrapper, plus one that loads the first scene by name.
 */
using UnityEngine;

public class ChooseControlScript : MonoBehaviour
{   

    public void onTilt(){
        Debug.Log("Set up tilt control");
        PlayerPrefWrapper.setControlTilt();
    }

    public void onTouch(){
        Debug.Log("Set up touch control");
        PlayerPrefWrapper.setControlTouch();
    }

    public void onKPH(){
        Debug.Log("Set display vlue KPH");
        PlayerPrefWrapper.setSpeedTypeKPH();
    }

    public void onMPH(){
        Debug.Log("Set display vlue MPH");
        PlayerPrefWrapper.setSpeedTypeMPH();
    }

    public void goToMainMenu() {
        MadLevelManager.MadLevel.LoadLevelByName(Velnotia.CoreConfig.FirstSceneName);
    }
}
