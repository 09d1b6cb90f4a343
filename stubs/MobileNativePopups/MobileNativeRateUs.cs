// Stand-in for the mobile native rate dialog: Start shows it (logged) and it stays open until the host or a test answers.
using System;
using UnityEngine;

public class MobileNativeRateUs : MNPopup
{
    /// <summary>
    /// The dialog on screen, null once answered.
    /// </summary>
    public static MobileNativeRateUs current;

    string androidAppUrl;

    public event Action<MNDialogResult> OnComplete = delegate { };

    public MobileNativeRateUs(string title, string message)
    {
        this.title = title;
        this.message = message;
    }

    public void SetAppleId(string appleId) { }

    public void SetAndroidAppUrl(string url) { androidAppUrl = url; }

    public void Start()
    {
        current = this;
        Debug.Log("Rate dialog: " + title + " " + message + " (RATED, REMIND or DECLINED)");
    }

    /// <summary>
    /// RATED opens the store page, as the device would.
    /// </summary>
    public void Answer(MNDialogResult result)
    {
        current = null;
        if (result == MNDialogResult.RATED) Application.OpenURL(androidAppUrl);
        OnComplete(result);
    }
}
