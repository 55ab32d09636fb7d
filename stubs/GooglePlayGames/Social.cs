// Stand-in for UnityEngine.Social routed to Play Games (a sign-in service: plain stand-in). The
// local user is never authenticated; reports are recorded and answered false; the UIs are logged.
using System;
using System.Collections.Generic;
using UnityEngine.SocialPlatforms;

namespace UnityEngine.SocialPlatforms
{
	public interface ILocalUser
	{
		bool authenticated { get; }
		string userName { get; }
		Texture2D image { get; }
		void Authenticate(Action<bool> callback);
	}
}

namespace UnityEngine
{
	public static class Social
	{
		class LocalUser : ILocalUser
		{
			public bool authenticated { get { return false; } }
			public string userName { get { return ""; } }
			public Texture2D image { get { return null; } }
			public void Authenticate(Action<bool> callback) { callback(false); }
		}

		/// <summary>Every report asked for: ("progress", id, value) or ("score", board, value).</summary>
		public static readonly List<(string kind, string id, double value)> reports = new List<(string, string, double)>();
		public static ILocalUser localUser { get; } = new LocalUser();

		public static void ReportProgress(string achievementID, double progress, Action<bool> callback)
		{
			reports.Add(("progress", achievementID, progress));
			callback(false);
		}
		public static void ReportScore(long score, string board, Action<bool> callback)
		{
			reports.Add(("score", board, score));
			callback(false);
		}
		public static void ShowLeaderboardUI() { Debug.Log("Social: leaderboard UI asked for"); }
		public static void ShowAchievementsUI() { Debug.Log("Social: achievements UI asked for"); }
		internal static void Reset() { reports.Clear(); }
	}
}
