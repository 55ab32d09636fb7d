// Stand-in for Google Play Games (a sign-in service that can't be had here): Activate and
// SignOut only; nobody is ever signed in.
namespace GooglePlayGames
{
	public class PlayGamesPlatform
	{
		public static readonly PlayGamesPlatform Instance = new PlayGamesPlatform();
		public static void Activate() { }
		public void SignOut() { }
	}
}

namespace GooglePlayGames.BasicApi
{
	// The game imports this namespace and uses none of its types.
	internal static class Unused { }
}
