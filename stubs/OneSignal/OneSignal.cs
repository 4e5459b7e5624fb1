// Stand-in for the OneSignal push service (not rebuilt): the device's tags are kept, and a
// notification opened on the device calls the handler given to Init.
using System.Collections.Generic;
using UnityEngine;

public static class OneSignal
{
	public delegate void NotificationReceived(string message, Dictionary<string, object> additionalData, bool isActive);

	static NotificationReceived handler;
	public static Dictionary<string, string> tags = new Dictionary<string, string>();

	public static void Init(string appId, NotificationReceived notificationOpened)
	{
		handler = notificationOpened;
	}

	public static void SendTag(string key, string value)
	{
		tags[key] = value;
	}

	public static void SendTags(IDictionary<string, string> keyValues)
	{
		foreach (KeyValuePair<string, string> pair in keyValues)
			tags[pair.Key] = pair.Value;
	}

	/// <summary>The device's side: the player opens a notification.</summary>
	public static void OpenNotification(string message, Dictionary<string, object> additionalData)
	{
		handler?.Invoke(message, additionalData, false);
	}
}
