/*
 * Starts OneSignal push with an app ID and a handler that logs each opened notification and
 * records an AperturaNotifica analytics event; sendTag and sendTags pass player tags straight to
 * OneSignal.
 */
using UnityEngine;
using UnityEngine.Analytics;
using System.Collections.Generic;

public class OneSignalPushManager : MonoBehaviour
{
	// Use this for initialization
	void Start ()
	{
		OneSignal.Init("YOUR_ONESIGNAL_APP_ID", HandleNotification);
	}

	void Update()
	{
	}

	private static void HandleNotification(string message, Dictionary<string, object> additionalData, bool isActive)
	{

		Debug.Log("OPENED NOTIFICATION");

		Analytics.CustomEvent("AperturaNotifica", new Dictionary<string, object>
		                      {
			{ string.Empty, string.Empty}});
	}

	public static void sendTag(string tagName, string value)
	{
		OneSignal.SendTag(tagName, value);
	}

	public static void sendTags(Dictionary<string, string> tags)
	{
		OneSignal.SendTags(tags);
	}



}
