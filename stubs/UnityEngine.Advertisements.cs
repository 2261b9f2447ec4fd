// Stand-in for Unity Ads (UnityEngine.Advertisements), an ad service: no ad is fetched. It is
// ready once initialized; Show prints the ad, keeps isShowing for one second of real time, then
// calls the result callback with Finished, or with the result a test has set.
using System;

namespace UnityEngine.Advertisements
{
	public enum ShowResult { Failed, Skipped, Finished }

	public class ShowOptions
	{
		public Action<ShowResult> resultCallback;
	}

	public static class Advertisement
	{
		static bool initialized;
		static ShowOptions showing;
		static float left;
		/// <summary>What the next ads end with; only a test sets another.</summary>
		public static ShowResult result = ShowResult.Finished;

		public static void Initialize(string appId, bool testMode) => initialized = true;
		public static bool isReady(string zoneId) => initialized && showing == null;
		public static bool isShowing => showing != null;

		public static void Show(string zoneId, ShowOptions options)
		{
			showing = options;
			left = 1;
			Engine.Log("Unity Ads: showing " + zoneId);
		}

		internal static void Step(float realTime)
		{
			if (showing == null || (left -= realTime) > 0) return;
			ShowOptions ended = showing;
			showing = null;
			Engine.Log("Unity Ads: " + result);
			ended.resultCallback?.Invoke(result);
		}

		internal static void Reset()
		{
			initialized = false;
			showing = null;
			result = ShowResult.Finished;
		}
	}
}
