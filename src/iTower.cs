using UnityEngine;
using GooglePlayGames.BasicApi;
using GooglePlayGames.Native;
using GooglePlayGames;
using Com.Google.Android.Gms.Common.Api;
using Com.Google.Android.Gms.Games.Stats;

#if UNITY_ANDROID

public static class iTower
{
  public const string achievement_450_points = "ACHIEVEMENT_450_POINTS_ID";
  public const string achievement_1200_points = "ACHIEVEMENT_1200_POINTS_ID";
  public const string achievement_1100_points = "ACHIEVEMENT_1100_POINTS_ID";
  public const string achievement_900_points = "ACHIEVEMENT_900_POINTS_ID";
  public const string achievement_700_points = "ACHIEVEMENT_700_POINTS_ID";
  public const string leaderboard_ranking = "LEADERBOARD_RANKING_ID";
}

#endif
