// Stand-in for the Google Play Games plugin and service, which can't be had here: sign-in always
// succeeds, each leaderboard keeps its best score, an achievement unlocks at 100, and the service's
// screens are printed. The plugin's other types are named by src/ and stay empty.
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SocialPlatforms;

namespace GooglePlayGames {

	public class PlayGamesPlatform : ISocialPlatform {
		private PlayGamesLocalUser user = new PlayGamesLocalUser();
		private Dictionary<string, long> scores = new Dictionary<string, long>();
		private List<string> unlocked = new List<string>();

		public ILocalUser localUser {
			get { return user; }
		}

		/// <summary>
		/// Makes the platform Social.Active, keeping the one already active.
		/// </summary>
		public static PlayGamesPlatform Activate() {
			if (!(Social.Active is PlayGamesPlatform)) {
				Social.Active = new PlayGamesPlatform();
			}
			return (PlayGamesPlatform)Social.Active;
		}

		public void Authenticate(Action<bool> callback, bool silent) {
			user.Authenticate(callback);
		}

		public void ReportScore(long score, string board, Action<bool> callback) {
			if (user.authenticated) {
				scores[board] = Math.Max(score, scores.TryGetValue(board, out long best) ? best : 0);
			}
			callback(user.authenticated);
		}

		public void ReportProgress(string achievementID, double progress, Action<bool> callback) {
			if (user.authenticated && progress >= 100 && !unlocked.Contains(achievementID)) {
				unlocked.Add(achievementID);
			}
			callback(user.authenticated);
		}

		public void ShowLeaderboardUI(string board) {
			Console.WriteLine("leaderboard " + board + ": " + (scores.TryGetValue(board, out long best) ? "best " + best : "no score"));
		}

		public void ShowAchievementsUI() {
			Console.WriteLine("achievements unlocked: " + string.Join(", ", unlocked));
		}
	}

	public class PlayGamesLocalUser : ILocalUser {
		public bool authenticated { get; private set; }

		public void Authenticate(Action<bool> callback) {
			authenticated = true;
			callback(true);
		}

		public class PlayerStats {
		}
	}
}

namespace GooglePlayGames.BasicApi {

	public class ResponseStatus {
	}

	public class CommonStatusCodes {
	}

	public interface IEvent {
	}
}

namespace GooglePlayGames.BasicApi.Multiplayer {

	public class Invitation {
	}

	public class TurnBasedMatch {
	}
}

namespace GooglePlayGames.BasicApi.Nearby {

	public class EndpointDetails {
	}
}

namespace GooglePlayGames.BasicApi.SavedGame {

	public interface ISavedGameMetadata {
	}
}

namespace GooglePlayGames.Native.PInvoke {

	public class TokenClient {
	}

	public class PlatformConfiguration {
	}
}

namespace Com.Google.Android.Gms.Common.Api {

	public class Status {
	}

	public class PendingResult<R> {
	}

	public class GoogleApiClient {
	}
}

namespace Com.Google.Android.Gms.Games.Stats {

	public class Stats_LoadPlayerStatsResultObject {
	}

	public class PlayerStats {
	}
}
