// Stand-in for the platform's services: more games, rating, sharing, the leaderboard, a promoted
// game and rewarded videos. Nothing is shown or sent: each call logs what was asked, and a
// rewarded video reports at once that it was watched to the end.
using System;
using UnityEngine;

public static class Sdk
{
    public static void ShowMoreGames()
    {
        Debug.Log("Sdk.ShowMoreGames");
    }

    public static void Rate()
    {
        Debug.Log("Sdk.Rate");
    }

    public static void Share()
    {
        Debug.Log("Sdk.Share");
    }

    public static void ShowLeaderboard()
    {
        Debug.Log("Sdk.ShowLeaderboard");
    }

    public static void OpenPromotedGame()
    {
        Debug.Log("Sdk.OpenPromotedGame");
    }

    public static void ShowRewardedVideo(Action onFinished)
    {
        Debug.Log("Sdk.ShowRewardedVideo");
        onFinished();
    }
}
