/*
 * Handles the first scene's buttons, each of which plays a click sound, with the social buttons
 * also opening the matching page. For Facebook and Twitter it asks the Android package manager
 * whether the official app is installed, then opens an app deep link if so and the web page
 * otherwise.
 */
using UnityEngine;
using System.Collections;

public class FirstSceneController : MonoBehaviour
{
	private MainMenuButtonHandler mainBtnHandler;
	private bool mIsAppLeft = false; 
	

	void Awake()
	{
		mainBtnHandler = GameObject.FindObjectOfType<MainMenuButtonHandler>();
	}

	// Use this for initialization
	void Start ()
	{
		Debug.Log("First scene controller: Start()");
	}
	
	public void playBtnAction()
	{
		AudioController.playBtnClick();
	}
	
	public void settingsBtnAction()
	{
		AudioController.playBtnClick();
	}
	
	public void facebookBtnAction()
	{
		AudioController.playBtnClick();
		
		StartCoroutine(OpenFacebook());
	}
	
	public void twitterBtnAction()
	{
		AudioController.playBtnClick();

		StartCoroutine(OpenTwitter());
	}
	
	public void vkBtnAction()
	{
		AudioController.playBtnClick();
		Velnotia.Social.SocialManager.openVk();
	}
	
	void OnApplicationPause(bool inIsPause)
	{
		mIsAppLeft = true;
	}


	/// <summary>
	/// Walks the whole installed-package list through JNI, comparing each name exactly, and returns
	/// false when no package matches. It relies on the Android player's current activity, so it
	/// only works on the Android runtime.
	/// </summary>
	bool checkPackageAppIsPresent(string package)
	{
		AndroidJavaClass   cls = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
		AndroidJavaObject  activity = cls.GetStatic<AndroidJavaObject>("currentActivity");
		AndroidJavaObject  pm = activity.Call<AndroidJavaObject>("getPackageManager");
		AndroidJavaObject installedPackages = pm.Call<AndroidJavaObject>("getInstalledPackages",0);
		int size = installedPackages.Call<int>("size");
		for(int i=0; i<size; i++) {
			AndroidJavaObject packageInfo =installedPackages.Call<AndroidJavaObject>("get",i);
			string packageName =packageInfo.Get<string>("packageName");
			if (packageName.CompareTo(package) == 0)
			{
				return true;
			}
		}
		
		return false;
	}
	
	IEnumerator OpenFacebook()
	{
		if (checkPackageAppIsPresent("com.facebook.katana"))
		{
			Application.OpenURL("fb://page/VelnotiaOfficial");
		}
		else
		{
			Application.OpenURL ("http://www.facebook.com/VelnotiaOfficial");
		}
		
		// The link is opened before this single yield, so the coroutine just finishes on the next
		// frame.
		yield return null;
	}
	
	IEnumerator OpenTwitter()
	{
		if (checkPackageAppIsPresent("com.twitter.android"))
		{
			Application.OpenURL("twitter://user?screen_name=area_730");
		}
		else
		{
			Application.OpenURL("http://www.twitter.com/area_730");
		}
		
		yield return null;
	}
}
