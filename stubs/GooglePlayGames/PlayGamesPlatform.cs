// Stand-in for the Play Games plug-in: a plain local sign-in. Authenticate signs in a player named
// after this machine's user, achievements are recorded and printed, the UIs print.
using System;
using System.Collections.Generic;
using GooglePlayGames.BasicApi;
using UnityEngine;
using UnityEngine.SocialPlatforms;

namespace GooglePlayGames.BasicApi
{
    public class PlayGamesClientConfiguration
    {
        public class Builder
        {
            public PlayGamesClientConfiguration Build()
            {
                return new PlayGamesClientConfiguration();
            }
        }
    }
}

namespace GooglePlayGames
{
    public class PlayGamesPlatform : ISocialPlatform
    {
        public static bool DebugLogEnabled;
        public static PlayGamesPlatform Instance;
        LocalUser user = new LocalUser();
        List<string> achievements = new List<string>();

        public LocalUser localUser { get { return user; } }

        // Makes the one instance; later calls keep it.
        public static void InitializeInstance(PlayGamesClientConfiguration configuration)
        {
            if (Instance == null)
                Instance = new PlayGamesPlatform();
        }

        public static PlayGamesPlatform Activate()
        {
            Social.Active = Instance;
            return Instance;
        }

        /// <summary>
        /// Sign-in here succeeds at once whatever silent says, calling back with true before
        /// returning, while the real plug-in signs in asynchronously and can report failure.
        /// </summary>
        public void Authenticate(Action<bool> callback, bool silent)
        {
            user.authenticated = true;
            user.userName = Environment.UserName;
            Console.WriteLine("Play Games: signed in as " + user.userName);
            callback(true);
        }

        public void SignOut()
        {
            user.authenticated = false;
            Console.WriteLine("Play Games: signed out");
        }

        public void ReportProgress(string achievementID, double progress, Action<bool> callback)
        {
            achievements.Add(achievementID + " " + progress);
            Console.WriteLine("Play Games: achievement " + achievementID + " " + progress);
            callback(true);
        }

        public void ShowAchievementsUI()
        {
            Console.WriteLine("Play Games achievements: " + string.Join(", ", achievements));
        }

        public void ShowLeaderboardUI()
        {
            Console.WriteLine("Play Games leaderboard");
        }
    }
}
