// Stand-in for the PlayFab client SDK and the game's PlayFab title (not rebuilt): an in-process
// service with custom-id sign-in and per-player user data, both kept in playfab.json in the folder
// named by GAME_DATA_DIR (default "gamedata"), and title data read from TitleData/<key>.json under
// the build output, zipped and Base64-encoded as the game expects. Callbacks run synchronously.
using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Security.Cryptography;
using System.Text;
using System.Text.Json;
using PlayFab.ClientModels;

namespace PlayFab
{
	public static class PlayFabSettings
	{
		public static string TitleId;
	}

	public class PlayFabError
	{
		public string ErrorMessage;
		public object ErrorDetails;
	}

	public static class PlayFabClientAPI
	{
		// The whole service state as stored in playfab.json.
		private class Store
		{
			public Dictionary<string, string> Accounts { get; set; } = new Dictionary<string, string>();
			public Dictionary<string, Dictionary<string, string>> UserData { get; set; } = new Dictionary<string, Dictionary<string, string>>();
		}

		private static string loggedInId;

		// Reads the store when save is null, otherwise writes save.
		private static Store StoreFile(Store save = null)
		{
			string path = Path.Combine(UnityEngine.Application.persistentDataPath, "playfab.json");
			if (save != null)
			{
				File.WriteAllText(path, JsonSerializer.Serialize(save));
				return save;
			}
			return File.Exists(path) ? JsonSerializer.Deserialize<Store>(File.ReadAllText(path)) : new Store();
		}

		private static bool NotLoggedIn(Action<PlayFabError> errorCallback)
		{
			if (loggedInId != null)
			{
				return false;
			}
			errorCallback(new PlayFabError { ErrorMessage = "Must be logged in to call this method" });
			return true;
		}

		public static void LoginWithCustomID(LoginWithCustomIDRequest request, Action<LoginResult> resultCallback, Action<PlayFabError> errorCallback)
		{
			Store store = StoreFile();
			bool created = false;
			if (!store.Accounts.TryGetValue(request.CustomId, out string id))
			{
				if (!request.CreateAccount)
				{
					errorCallback(new PlayFabError { ErrorMessage = "User not found" });
					return;
				}
				id = Convert.ToHexString(RandomNumberGenerator.GetBytes(8));
				store.Accounts[request.CustomId] = id;
				StoreFile(store);
				created = true;
			}
			loggedInId = id;
			resultCallback(new LoginResult { PlayFabId = id, NewlyCreated = created });
		}

		public static void GetUserData(GetUserDataRequest request, Action<GetUserDataResult> resultCallback, Action<PlayFabError> errorCallback)
		{
			if (NotLoggedIn(errorCallback))
			{
				return;
			}
			Dictionary<string, UserDataRecord> data = new Dictionary<string, UserDataRecord>();
			if (StoreFile().UserData.TryGetValue(request.PlayFabId ?? loggedInId, out Dictionary<string, string> stored))
			{
				foreach (KeyValuePair<string, string> pair in stored)
				{
					if (request.Keys == null || request.Keys.Contains(pair.Key))
					{
						data[pair.Key] = new UserDataRecord { Value = pair.Value };
					}
				}
			}
			resultCallback(new GetUserDataResult { Data = data });
		}

		public static void UpdateUserData(UpdateUserDataRequest request, Action<UpdateUserDataResult> resultCallback, Action<PlayFabError> errorCallback)
		{
			if (NotLoggedIn(errorCallback))
			{
				return;
			}
			Store store = StoreFile();
			if (!store.UserData.TryGetValue(loggedInId, out Dictionary<string, string> stored))
			{
				stored = store.UserData[loggedInId] = new Dictionary<string, string>();
			}
			foreach (KeyValuePair<string, string> pair in request.Data)
			{
				stored[pair.Key] = pair.Value;
			}
			StoreFile(store);
			resultCallback(new UpdateUserDataResult());
		}

		public static void GetAccountInfo(GetAccountInfoRequest request, Action<GetAccountInfoResult> resultCallback, Action<PlayFabError> errorCallback)
		{
			if (NotLoggedIn(errorCallback))
			{
				return;
			}
			string id = string.IsNullOrEmpty(request.PlayFabId) ? loggedInId : request.PlayFabId;
			// Email in the request is ignored and Username is always null, whereas PlayFab can
			// look an account up by email and returns its username.
			resultCallback(new GetAccountInfoResult { AccountInfo = new UserAccountInfo { PlayFabId = id, Username = null } });
		}

		public static void GetTitleData(GetTitleDataRequest request, Action<GetTitleDataResult> resultCallback, Action<PlayFabError> errorCallback)
		{
			if (NotLoggedIn(errorCallback))
			{
				return;
			}
			Dictionary<string, string> data = new Dictionary<string, string>();
			// Keys must be given here, as a null list throws, while PlayFab returns all title data
			// when Keys is null.
			foreach (string key in request.Keys)
			{
				string path = Path.Combine(AppContext.BaseDirectory, "TitleData", key + ".json");
				if (!File.Exists(path))
				{
					continue;
				}
				MemoryStream output = new MemoryStream();
				using (ZipArchive zip = new ZipArchive(output, ZipArchiveMode.Create, true))
				using (Stream entry = zip.CreateEntry(key).Open())
				{
					byte[] bytes = Encoding.UTF8.GetBytes(File.ReadAllText(path));
					entry.Write(bytes, 0, bytes.Length);
				}
				data[key] = Convert.ToBase64String(output.ToArray());
			}
			resultCallback(new GetTitleDataResult { Data = data });
		}
	}
}
