/*
 * Counts launches in PlayerPrefs, asks for a store rating from the third launch until the player
 * accepts, and replaces any pending Android local notifications with a new set chosen by the
 * launch count. The rating prompt goes through MessagePopup, which calls okrateUs or cancelrateUs
 * back by name.
 */
using UnityEngine;
using System;


public class LocalNotificationManager : MonoBehaviour
{


		private static string androidstoreUrl = "https://play.google.com/store/apps/details?id=com.example.idlesportsgame";
		private static string iosstoreurl = "https://play.google.com/store/apps/details?id=com.example.idlesportsgame";


    /// <summary>
    /// Launch counter kept in PlayerPrefs; GetInt returns 0 when the key is absent, so the first
    /// Start raises it to 1.
    /// </summary>
    public static int accessNumber
    {
        get {return PlayerPrefs.GetInt("accessNumber");}
        set {PlayerPrefs.SetInt("accessNumber", value);}
    }

    /// <summary>
    /// Rating flag: 1 once the player accepted the prompt, 0 otherwise, including before any
    /// answer.
    /// </summary>
    public static int rated
    {
        get {return PlayerPrefs.GetInt("rated");}
        set {PlayerPrefs.SetInt("rated", value);}
    }

    void Start()
    {

        // Clearing first means each launch leaves only the notifications scheduled below.
        SA_Singleton<AndroidNotificationManager>.Instance.CancelAllLocalNotifications();


        accessNumber ++;


        if (accessNumber > 2 && rated == 0)
        {
            showRateUs();
        }

        // One day plus a random offset; Range on ints excludes the upper bound, so dayPause lands
        // between 82800 and 89999 seconds.
        int dayPause = 1 * 24 * 60 * 60;
        int randSec = UnityEngine.Random.Range(-1 * 60 * 60, 1 * 60 * 60);
        dayPause += randSec;

        // Launch 2 has no case of its own and goes to default.
        switch (accessNumber)
        {
            case 0:
            case 1:
                SA_Singleton<AndroidNotificationManager>.Instance.ScheduleLocalNotification(LocalizedString.GetText("lbl_not1h_title"), LocalizedString.GetText("lbl_not1h_text"), 1 * 60 * 60);
                SA_Singleton<AndroidNotificationManager>.Instance.ScheduleLocalNotification(LocalizedString.GetText("lbl_not1d_title"), LocalizedString.GetText("lbl_not1d_text"), dayPause);
            break;

            case 3:
            case 4:
                SA_Singleton<AndroidNotificationManager>.Instance.ScheduleLocalNotification(LocalizedString.GetText("lbl_not4h_title"), LocalizedString.GetText("lbl_not4h_text"), 4 * 60 * 60);
                SA_Singleton<AndroidNotificationManager>.Instance.ScheduleLocalNotification(LocalizedString.GetText("lbl_not1d_title"), LocalizedString.GetText("lbl_not1d_text"), dayPause);
            break;

            case 5:
            case 6:
                // Doubled delay, about two days: 165600 to 179998 seconds.
                SA_Singleton<AndroidNotificationManager>.Instance.ScheduleLocalNotification(LocalizedString.GetText("lbl_not1d_title"), LocalizedString.GetText("lbl_not1d_text"), dayPause * 2);
            break;

            default:
                // Later launches schedule a day reminder only when Random.value exceeds 0.7, about
                // three times in ten.
                if (UnityEngine.Random.value > 0.7f)
                {
                    SA_Singleton<AndroidNotificationManager>.Instance.ScheduleLocalNotification(LocalizedString.GetText("lbl_not1d_title"), LocalizedString.GetText("lbl_not1d_text"), dayPause);
                }
            break;
        }


    }


    void Update()
    {

    }

    public void showRateUs()
    {
		// The callback names are passed as strings and resolved when a button is clicked, so
		// renaming okrateUs or cancelrateUs breaks the prompt without a compile error.
		MessagePopup.addPopup(LocalizedString.GetText("lbl_rateUs_title"), LocalizedString.GetText("lbl_rateUs_text"), this, "okrateUs", this, "cancelrateUs");
    }

	public void okrateUs()
	{
		rated = 1;
		Application.OpenURL(androidstoreUrl);
	}

	public void cancelrateUs()
	{
		// Declining keeps rated at 0, so the prompt shows again on every later launch.
		rated = 0;
	}

}
