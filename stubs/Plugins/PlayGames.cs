// Stand-in for the Play Games sign-in service: a local player signs in; scores and achievement
// progress are kept and reported (through the engine's local platform); SignOut signs out.
// Activating again keeps the platform, and so the signed-in player.
using UnityEngine;
using UnityEngine.SocialPlatforms;

namespace GooglePlayGames
{
	public class PlayGamesPlatform : Local
	{
		public static PlayGamesPlatform Activate()
		{
			var platform = Social.Active as PlayGamesPlatform ?? new PlayGamesPlatform();
			Social.Active = platform;
			return platform;
		}

		public void SignOut()
		{
			authenticated = false;
			Engine.Report("social: signed out");
		}
	}
}

namespace GooglePlayGames.BasicApi.Multiplayer
{
	public class Invitation { }
	public class TurnBasedMatch { }
}
