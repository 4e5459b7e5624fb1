// Stand-in for the Heyzap ad service (not rebuilt): rewarded videos that load at once and close
// half a second of game time after they start, watched to the end unless a test makes the viewer skip.
using UnityEngine;

namespace Heyzap
{
	public static class HeyzapAds
	{
		public static void Start(string publisherId, int options)
		{
			Debug.Log("Heyzap started for " + publisherId);
		}
	}

	public class HZIncentivizedShowOptions
	{
		public string Tag;
	}

	public static class HZIncentivizedAd
	{
		public delegate void AdDisplayListener(string adState, string adTag);

		static int loaded;
		static AdDisplayListener listener;
		public static bool viewerSkips;

		public static void Fetch(string tag)
		{
			loaded++;
		}

		public static bool IsAvailable()
		{
			return loaded > 0;
		}

		public static void ShowWithOptions(HZIncentivizedShowOptions showOptions)
		{
			loaded--;
			string state = viewerSkips ? "incentivized_result_incomplete" : "incentivized_result_complete";
			Engine.After(0.5f, () => listener?.Invoke(state, showOptions.Tag));
		}

		public static void SetDisplayListener(AdDisplayListener adListener)
		{
			listener = adListener;
		}
	}
}
