// Stand-in for Unity Ads (UnityEngine.Advertisements): always ready; a shown ad counts as watched to the end.
using System;

namespace UnityEngine.Advertisements
{
	public enum ShowResult { Failed, Skipped, Finished }

	public class ShowOptions
	{
		public Action<ShowResult> resultCallback { get; set; }
	}

	public static class Advertisement
	{
		public static void Initialize(string gameId) { Debug.Log("Unity Ads: initialize " + gameId); }

		public static bool IsReady() { return true; }

		public static void Show(ShowOptions options)
		{
			Debug.Log("Unity Ads: video ad shown, watched to the end");
			if (options != null && options.resultCallback != null)
				options.resultCallback(ShowResult.Finished);
		}
	}
}
