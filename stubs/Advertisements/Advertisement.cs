// Stand-in for Unity Ads (an ad service: plain stand-in). No ad can be shown here: IsReady() is
// false unless a test's own call sets 'ready'; Show then answers with the test's 'result'.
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
		public static string gameId;
		public static bool ready;
		public static ShowResult result = ShowResult.Failed;
		public static void Initialize(string appId, bool testMode) { gameId = appId; }
		public static bool IsReady() { return ready; }
		public static void Show(string zoneId, ShowOptions options)
		{
			if (options != null && options.resultCallback != null) options.resultCallback(ready ? result : ShowResult.Failed);
		}
		internal static void Reset() { gameId = null; ready = false; result = ShowResult.Failed; }
	}
}
