/*
 * Game result carrying a leaderboard or achievement id alongside the base result code.
 */
using UnityEngine;

public class GP_GamesResult: GooglePlayResult
{
	/// <summary>
	/// Both ids default to empty strings rather than null.
	/// </summary>
	public string leaderboardId = string.Empty;
	public string achievementId = string.Empty;

	public GP_GamesResult(string code):base(code) {}
}
