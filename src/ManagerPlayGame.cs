/*
 * Static helpers over Unity's Social API with Google Play Games as the active platform. They
 * activate the platform, start a silent sign-in, report leaderboard scores, unlock achievements by
 * score threshold, and open the leaderboard and achievement screens. The show methods first sign
 * the user in interactively if needed and open the UI only when sign-in succeeds. The casts to
 * PlayGamesPlatform require activePlataform to have run first.
 */
using UnityEngine;
using UnityEngine.UI;
using GooglePlayGames;
using UnityEngine.SocialPlatforms;

public class ManagerPlayGame : MonoBehaviour
{
    private const string SCORE_ID = "LEADERBOARD_ID_PLACEHOLDER";
    /// <summary>
    /// Each achievement identifier is named after the score threshold that unlocks it in
    /// setArchievement.
    /// </summary>
    private const string _450_ID = "ACHIEVEMENT_450_ID_PLACEHOLDER";
    private const string _700_ID = "ACHIEVEMENT_700_ID_PLACEHOLDER";
    private const string _900_ID = "ACHIEVEMENT_900_ID_PLACEHOLDER";
    private const string _1100_ID = "ACHIEVEMENT_1100_ID_PLACEHOLDER";
    private const string _1200_ID = "ACHIEVEMENT_1200_ID_PLACEHOLDER";

    public static void showLeaderboard()
    {
        if (Social.localUser.authenticated)
        {
            showLeaderboardUnity();
        }
        else
        {
            // If sign-in fails, nothing is shown and no error is reported.
            Social.localUser.Authenticate((bool success) =>
            {
                if (success)
                {
                    showLeaderboardUnity();
                }
            });
        }     
    }

    private static void showLeaderboardUnity()
    {
        ((PlayGamesPlatform)Social.Active).ShowLeaderboardUI(SCORE_ID);
    }

    public static void showAchievements()
    {
        if (Social.localUser.authenticated)
        {
            showArchievementsUnity();
        }
        else
        {
            Social.localUser.Authenticate((bool success) =>
            {
                if (success)
                {
                    showArchievementsUnity();
                }
            });
        }
    }

    private static void showArchievementsUnity()
    {
        ((PlayGamesPlatform)Social.Active).ShowAchievementsUI();
    }

    public static void activePlataform()
    {
        PlayGamesPlatform.Activate();
    }

    public static void saveScore(int score)
    {
        // The callback is empty, so the outcome of the report is ignored.
        Social.ReportScore(score, ManagerPlayGame.SCORE_ID, (bool success) => {
        });
    }

    /// <summary>
    /// The thresholds are checked independently, so one call reports every achievement at or below
    /// the score. A score of 950 reports 450, 700 and 900, and 1200 reports all five. Progress
    /// 100.0 means fully unlocked.
    /// </summary>
    public static void setArchievement(int score)
    {
        if (score >= 450)
        {
            Social.ReportProgress(ManagerPlayGame._450_ID, 100.0d, (bool success) => {
            });
        }

        if (score >= 700)
        {
            Social.ReportProgress(ManagerPlayGame._700_ID, 100.0d, (bool success) => {
            });
        }

        if (score >= 900)
        {
            Social.ReportProgress(ManagerPlayGame._900_ID, 100.0d, (bool success) => {
            });
        }

        if (score >= 1100)
        {
            Social.ReportProgress(ManagerPlayGame._1100_ID, 100.0d, (bool success) => {
            });
        }

        if (score >= 1200)
        {
            Social.ReportProgress(ManagerPlayGame._1200_ID, 100.0d, (bool success) => {
            });
        }

    }

    public static void silentStart()
    {
        ((PlayGamesPlatform)Social.Active).Authenticate((bool success) => {
        }, true);
    }

    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        
    }
}
