// Stand-in for the Android native plug-in's local notifications (device, not rebuilt): scheduled
// notifications are kept in a list and logged.
using System.Collections.Generic;
using UnityEngine;

public class SA_Singleton<T> where T : new()
{
	static T instance;

	public static T Instance
	{
		get
		{
			if (instance == null)
				instance = new T();
			return instance;
		}
	}
}

public class AndroidNotificationManager : SA_Singleton<AndroidNotificationManager>
{
	public List<string> scheduled = new List<string>();

	public void CancelAllLocalNotifications()
	{
		scheduled.Clear();
	}

	public int ScheduleLocalNotification(string title, string message, int seconds)
	{
		scheduled.Add(title + " | " + message + " | " + seconds);
		Debug.Log("Notification in " + seconds + " s: " + title + " | " + message);
		return scheduled.Count;
	}
}
