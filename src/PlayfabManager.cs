/*
 * Wraps PlayFab client calls for one persistent scene object. Awake publishes the static Instance
 * and copies titleId into the SDK settings, then logInToPLayfab signs in with the device
 * identifier. The returned PlayFabId is kept here and copied into DataManager.Instance.playerData.
 * loadPlayerData and getUseAccountData send that id in their requests, so they expect a finished
 * login. Results reach callers through an Action callback, fields on DataManager, or SendMessage
 * on DataManager.
 */
using PlayFab;
using PlayFab.ClientModels;
using System;
using UnityEngine;
using System.Collections.Generic;

public class PlayfabManager : MonoBehaviour {

	public static PlayfabManager Instance;

	//Variables
	public string PlayFabId;
	public string titleId ;

	public bool isLoggedIn = false;

	public GameObject LoaderScreen;
	// Use this for initialization
	void Start () 
	{
	}
	// Update is called once per frame
	void Update () {
		
	}

	void Awake()
	{
		Instance = this;
		DontDestroyOnLoad (this.gameObject);
		// titleId holds its serialized value when Awake runs; the login request also sends it
		// again explicitly.
		PlayFabSettings.TitleId = titleId;
	}

	public void logInToPLayfab()
	{
		LoaderScreen.SetActive (true);
		AudioManager.playEffect("btn_Click");
		// With CreateAccount set to true, one call covers both first launch and later launches,
		// and the device identifier serves as the account key.
		var request = new LoginWithCustomIDRequest { TitleId = titleId ,CreateAccount = true,
			CustomId = SystemInfo.deviceUniqueIdentifier};
		PlayFabClientAPI.LoginWithCustomID(request, result =>
			{
				Debug.Log("Got PlayFabID: " + result.PlayFabId);
				PlayFabId = result.PlayFabId;

				if (result.NewlyCreated) {
					Debug.Log ("(new account)");
					savePlayerStats ();
				} else {
					Debug.Log ("(existing account)");
				}

				DataManager.Instance.playerData.playerId = PlayFabId;
				// The flag is set only on success; on failure the loader is hidden and isLoggedIn
				// stays false.
				isLoggedIn = true;

			},
			error =>
			{
				Debug.Log("Error logging in player with custom ID:");
				Debug.Log(error.ErrorMessage);
				LoaderScreen.SetActive (false);
			}
		);
	}

	public void savePlayerStats()
	{
	}

	public void loadPlayerData(List<string> keys,Action<bool,string> callback)
	{
		var request = new GetUserDataRequest {PlayFabId = PlayFabId, Keys = keys };


		PlayFabClientAPI.GetUserData (request, result => {
			// Missing or empty data reports (false, "new"), which lets callers tell a fresh player
			// from a failed request, reported as (false, "error").
			if (result.Data == null || result.Data.Count ==0) {
				Debug.Log ("No user data available");
				if(callback != null)
					callback(false,"new");
				return;
			}

			// Only the value under the "savegame" key is returned, whatever keys were requested.
			if(callback != null)
				callback(true,result.Data["savegame"].Value);

		},error => {
			if(callback != null)
				callback(false,"error");
			Debug.Log("Got error retrieving user data:");
			Debug.Log(error.ErrorMessage);
		});
	}

	public void savePlayerData(Dictionary<string,string> data)
	{
		var request = new UpdateUserDataRequest { Data = data};


		PlayFabClientAPI.UpdateUserData(request,result => {
			Debug.Log("Successfully updated user data");
		} ,error => {
			Debug.Log("Got error setting user data Ancestor to Arthur");
			Debug.Log(error.ErrorDetails);
		});
	}


	public void getUseAccountData()
	{
		var getInfoRequest = new GetAccountInfoRequest{
			PlayFabId = PlayFabId,
			Email = DataManager.Instance.playerData.email
		};

		PlayFabClientAPI.GetAccountInfo(getInfoRequest, result =>
		{
			if (result.AccountInfo != null)
			{
				Debug.Log("Got user INFO :" + result.AccountInfo.Username);
				PlayerData tmpPlayerData = DataManager.Instance.playerData;
				// The name and id are copied only when a username exists, but isUserInfoLoaded is
				// set whenever AccountInfo is present.
				if (result.AccountInfo.Username != null)
				{
					tmpPlayerData.playerName = result.AccountInfo.Username;
					tmpPlayerData.playerId = result.AccountInfo.PlayFabId;
				}
				DataManager.Instance.isUserInfoLoaded = true;
			}else{
				Debug.Log("No user info available");
			}
		}, error => {
			Debug.Log("Got error retrieving user data:");
			Debug.Log(error.ErrorMessage);
		});
	}

	public void loadTitleDatas(List<string> keys,string callbackMethod="")
	{
		var request = new GetTitleDataRequest ();
		request.Keys = keys;
		PlayFabClientAPI.GetTitleData (request, result => {
			// SendMessage calls the named method on DataManager with the title data dictionary as
			// its argument; the default empty name skips delivery.
			if(callbackMethod != string.Empty)
				DataManager.Instance.SendMessage(callbackMethod,result.Data);

		}, error => {
			Debug.Log("error");
		});
	}

	public void PlayEffet()
	{
		AudioManager.playEffect("btn_Click");
	}

}
