// Stand-in for the KTGameCenter Game Center plug-in (achievements and leaderboard scores): a shared
// center that records each submission in public lists, so a test can read them, and prints it (as
// OpenURL does). No network, no banner is shown.
using System.Collections.Generic;

public class KTGameCenter
{
	/// <summary>One achievement report.</summary>
	public class Achievement
	{
		public float percentComplete;
		public string achievementId;
		public bool showCompletionBanner;
	}

	/// <summary>One score report.</summary>
	public class Score
	{
		public long score;
		public string leaderboardId;
	}

	private static KTGameCenter shared;

	/// <summary>The one center, made on first use.</summary>
	public static KTGameCenter SharedCenter()
	{
		if (shared == null)
		{
			shared = new KTGameCenter();
		}
		return shared;
	}

	/// <summary>Every achievement submitted, in order.</summary>
	public readonly List<Achievement> SubmittedAchievements = new List<Achievement>();

	/// <summary>Every score submitted, in order.</summary>
	public readonly List<Score> SubmittedScores = new List<Score>();

	public void SubmitAchievement(float percentComplete, string achievementId, bool showCompletionBanner)
	{
		System.Console.WriteLine("Game Center: achievement " + achievementId + " " + percentComplete + "%");
		SubmittedAchievements.Add(new Achievement
		{
			percentComplete = percentComplete,
			achievementId = achievementId,
			showCompletionBanner = showCompletionBanner
		});
	}

	public void SubmitScore(long score, string leaderboardId)
	{
		System.Console.WriteLine("Game Center: score " + score + " on " + leaderboardId);
		SubmittedScores.Add(new Score { score = score, leaderboardId = leaderboardId });
	}
}
