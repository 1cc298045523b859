// Stand-in for the Unity engine: UnityEngine.Social and UnityEngine.SocialPlatforms (sign-in stand-in:
// a local player named by GAME_PLAYER_NAME, else "Player").
using System;
using UnityEngine.SocialPlatforms;

namespace UnityEngine.SocialPlatforms
{
	public interface IUserProfile
	{
		string userName { get; }
		string id { get; }
	}

	public interface ILocalUser : IUserProfile
	{
		void Authenticate(Action<bool> callback);
	}
}

namespace UnityEngine
{
	public static class Social
	{
		internal static LocalUser user;
		public static ILocalUser localUser { get { return user ?? (user = new LocalUser()); } }

		internal class LocalUser : ILocalUser
		{
			public string userName { get; private set; }
			public string id { get; private set; }

			public void Authenticate(Action<bool> callback)
			{
				var name = Environment.GetEnvironmentVariable("GAME_PLAYER_NAME");
				userName = string.IsNullOrEmpty(name) ? "Player" : name;
				id = "local-" + userName;
				Debug.Log("Social.localUser.Authenticate: signed in as " + userName);
				callback(true);
			}
		}
	}
}
