/*
 * Wraps Google Play Games through Unity's Social API. Start activates the Play Games platform and
 * then asks to sign in. The other methods report achievements, submit leaderboard scores, open the
 * platform UIs and read the signed-in user's name and picture. Every report passes an empty
 * callback, so success or failure is not acted on. Leaderboard counters live on GameManager, which
 * must be assigned in gameclass before either leaderboard method is called.
 */
using UnityEngine;
using System;
using GooglePlayGames;
using GooglePlayGames.BasicApi;
using UnityEngine.SocialPlatforms;

public class GPGSManager : Singleton<GPGSManager>
{
    /// <summary>
    /// Set only by InitializeGPGS and LoginCallBackGPGS; the sign-in callback in LoginGPGS leaves
    /// it as it is.
    /// </summary>
    public bool bLogin{get;set;}
	
	public GameManager gameclass;
	
	[NonSerialized]
	public string achievement_1 = "YOUR_ACHIEVEMENT_ID_1";
	[NonSerialized]
	public string achievement_2 = "YOUR_ACHIEVEMENT_ID_2";
	[NonSerialized]
	public string achievement_3 = "YOUR_ACHIEVEMENT_ID_3";
	[NonSerialized]
	public string achievement_4 = "YOUR_ACHIEVEMENT_ID_4";
	[NonSerialized]
	public string achievement_5 = "YOUR_ACHIEVEMENT_ID_5";
	[NonSerialized]
	public string achievement_6 = "YOUR_ACHIEVEMENT_ID_6";
	[NonSerialized]
	public string achievement_7 = "YOUR_ACHIEVEMENT_ID_7";
	[NonSerialized]
	public string achievement_8 = "YOUR_ACHIEVEMENT_ID_8";
	[NonSerialized]
	public string achievement_9 = "YOUR_ACHIEVEMENT_ID_9";
	[NonSerialized]
	public string achievement_10 = "YOUR_ACHIEVEMENT_ID_10";
	[NonSerialized]
	public string achievement_11 = "YOUR_ACHIEVEMENT_ID_11";
	[NonSerialized]
	public string achievement_12 = "YOUR_ACHIEVEMENT_ID_12";
	[NonSerialized]
	public string achievement_13 = "YOUR_ACHIEVEMENT_ID_13";
	[NonSerialized]
	public string achievement_14 = "YOUR_ACHIEVEMENT_ID_14";
	
	[NonSerialized]
	public string leaderboard_1 = "YOUR_LEADERBOARD_ID_1";
	[NonSerialized]
	public string leaderboard_2 = "YOUR_LEADERBOARD_ID_2";
	
	

	void Start()
	{
		// Activate makes Play Games the Social.Active backend, so it has to run before
		// Authenticate.
		GooglePlayGames.PlayGamesPlatform.Activate();
		
		LoginGPGS();
	}
	
    public void InitializeGPGS()
    {
        bLogin = false;
        GooglePlayGames.PlayGamesPlatform.Activate();
    }

    public void LoginGPGS()
    {
		// The result passed to the callback is discarded, so a refused sign-in leads to no further
		// action.
		if(!Social.localUser.authenticated)
		{
			Social.localUser.Authenticate((bool success) =>{

				});
		}
    }

    public void LoginCallBackGPGS(bool result)
    {
        bLogin = result;
    }

    public void LogoutGPGS()
    {
        // Sign-out is sent only when a user is signed in, and bLogin is not changed here.
        if(Social.localUser.authenticated)
            GooglePlayGames.PlayGamesPlatform.Instance.SignOut();
    }

	
	public void Achievement_1()
	{
		// A progress of 100.0 marks the achievement as fully unlocked; the other thirteen methods
		// do the same for their own IDs.
		Social.ReportProgress(achievement_1, 100.0, (bool success)=> {

		
			});

	}
	public void Achievement_2()
	{
		Social.ReportProgress(achievement_2, 100.0, (bool success)=> {

		
			});

	}
	public void Achievement_3()
	{
		Social.ReportProgress(achievement_3, 100.0, (bool success)=> {

	
			});

	}
	public void Achievement_4()
	{
		Social.ReportProgress(achievement_4, 100.0, (bool success)=> {
		
			});

	}
		public void Achievement_5()
	{
		Social.ReportProgress(achievement_5, 100.0, (bool success)=> {

			
			});

	}
	public void Achievement_6()
	{
		Social.ReportProgress(achievement_6, 100.0, (bool success)=> {

	
			});

	}
	public void Achievement_7()
	{
		Social.ReportProgress(achievement_7, 100.0, (bool success)=> {

			
			});

	}
	public void Achievement_8()
	{
		Social.ReportProgress(achievement_8, 100.0, (bool success)=> {

			
			});

	}
	public void Achievement_9()
	{
		Social.ReportProgress(achievement_9, 100.0, (bool success)=> {

			
			});

	}
	public void Achievement_10()
	{
		Social.ReportProgress(achievement_10, 100.0, (bool success)=> {

			});

	}
	public void Achievement_11()
	{
		Social.ReportProgress(achievement_11, 100.0, (bool success)=> {

			});

	}
	public void Achievement_12()
	{
		Social.ReportProgress(achievement_12, 100.0, (bool success)=> {

			});

	}
	public void Achievement_13()
	{
		Social.ReportProgress(achievement_13, 100.0, (bool success)=> {

			});

	}
	public void Achievement_14()
	{
		Social.ReportProgress(achievement_14, 100.0, (bool success)=> {

			});

	}
	
	public void Leaderboard_1()
	{
		// The counter is raised before reporting and stays raised even if the report fails. For
		// example, a count of 3 becomes 4, and 4 is submitted.
		gameclass.leaderbordbosscount++;
		Social.ReportScore(gameclass.leaderbordbosscount, leaderboard_1, (bool success)=>{

				
			});
	}
	
	public void Leaderboard_2()
	{
		// Same pattern for the second counter and leaderboard.
		gameclass.leaderbordfindchildrencount++;
		Social.ReportScore(gameclass.leaderbordfindchildrencount, leaderboard_2, (bool success)=>{

				
			});
	}
	
	public void showleaderboard()
	{
		Social.ShowLeaderboardUI();
	}
	
	public void showachievement()
	{
	    Social.ShowAchievementsUI();
	}
	
	/// <summary>
	/// Returns null while no user is signed in; GetNameGPGS follows the same rule.
	/// </summary>
	public Texture2D GetImageGPGS()
    {
        if (Social.localUser.authenticated)
        {
            return Social.localUser.image;
        }
        return null;
    }

    public string GetNameGPGS()
    {
        if (Social.localUser.authenticated)
        {
            return Social.localUser.userName;
        }
        return null;
    }
}
