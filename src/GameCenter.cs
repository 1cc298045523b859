using UnityEngine;
using System.IO;
using System.Linq;
using GooglePlayGames;

/// <summary>
/// 리더보드와 업적 창구 (static). 로그인은 Social.localUser 로 하고, 점수와 업적은 켜진 플랫폼
/// (PlayGamesPlatform)에 올립니다. 리더보드는 모드마다 하나, 업적은 최고 기록 미션 표의 단계마다 하나입니다.
/// </summary>
public static class GameCenter
{
	public static void Auth()
	{
		Social.localUser.Authenticate((bool success) => {
			Debug.Log("GAME CENTER AUTH = " + success);
		});
	}

	static string _leaderboardID()
	{
		return "leaderboard_" + Singleton<GameData>.Instance.SelectMode.ToString().ToLower();
	}

	public static void ReportScore(int score)
	{
		string board = _leaderboardID();
		PlayGamesPlatform.Instance.ReportScore(score, board, (bool success) => {
			Debug.Log("REPORT SCORE " + board + " = " + score + " " + success);
		});
	}

	public static void ShowLeaderboardUI()
	{
		PlayGamesPlatform.Instance.ShowLeaderboardUI();
	}

	static string _achievementID(GameData.MissionInfo info)
	{
		return "achievement_best_" + info.condition;
	}

	/// <summary>
	/// 최고 기록이 닿은 단계의 업적을 엽니다.
	/// </summary>
	public static void CheckAchievement()
	{
		foreach (GameData.MissionInfo info in Singleton<GameData>.Instance.MissionPath[GameData.MISSION_TYPE.BEST]) {
			if (Singleton<UserData>.Instance.BestScore >= info.condition) {
				PlayGamesPlatform.Instance.ReportProgress(_achievementID(info), 100.0, (bool success) => {});
			}
		}
	}

	public static void ResetAllAchievementsTest()
	{
		foreach (GameData.MissionInfo info in Singleton<GameData>.Instance.MissionPath[GameData.MISSION_TYPE.BEST]) {
			PlayGamesPlatform.Instance.ReportProgress(_achievementID(info), 0.0, (bool success) => {});
		}
	}

	/// <summary>
	/// 올릴 그림: 마지막으로 저장한 스크린샷 (SharePopupManager 가 persistentDataPath 에 씀), 없으면 "".
	/// </summary>
	public static string PicUrlPath()
	{
		if (!Directory.Exists(Application.persistentDataPath)) {
			return string.Empty;
		}
		string path = Directory.GetFiles(Application.persistentDataPath, "*.png").OrderBy(f => File.GetLastWriteTimeUtc(f)).LastOrDefault();
		return path ?? string.Empty;
	}
}
