using UnityEngine;
using System.Collections.Generic;
using System.Text;
using LitJson;
using GooglePlayGames;
using GooglePlayGames.BasicApi.Multiplayer;

/// <summary>
/// 구글 플레이 게임 서비스 창구 (getInstance): 로그인 여부와 로그인 뒤에 할 일(nextExecute), 리더보드와 업적 화면,
/// 실시간 대전. 대전은 GPGSProcess.Update 가 requestState 에 맞춰 send* 를 보내고, 상대에게서 온 메시지가
/// requestState 를 다음으로 넘깁니다: CHECK_ENEMY_IN (상대 확인) → SEND_MY_DATA (내 기록) → READY_OK (준비)
/// → SHOW_MATCH_PANEL → (PvpInfoPopup) INIT_GAME → PLAY_GAME (계단 수) → SHOW_RESULT_TEXT → SHOW_RESULT_PANEL.
/// </summary>
public class GPGSManager : RealTimeMultiplayerListener
{
	public enum NEXT_EXCUTE
	{
		LEADERBOARD,
		ACHIEVEMENT,
		PVP,
		SAVE,
		LOAD,
	}

	public enum REQUEST_STATE
	{
		INSERT_ROOM,					// 방(빠른 매치)에 상대가 들어오기를 기다림
		CHECK_ENEMY_IN,
		SEND_MY_DATA,
		READY_OK,
		SHOW_MATCH_PANEL,
		COMPLETE_SHOW_MATCH_PANEL,
		INIT_GAME,
		PLAY_GAME,
		SHOW_RESULT_TEXT,
		COMPLETE_SHOW_RESULT_TEXT,
		SHOW_RESULT_PANEL,
		COMPLETE_SHOW_RESULT_PANEL,
	}

	public enum CONTINUE_TYPE
	{
		NONE,
		DROP_HP,						// 게이지가 다 떨어짐
		DROP_TURN,						// 방향을 잘못 누름
	}

	// 연결을 기다리는 한도(초). 빠른 매치(maxDisconnectTime)와 연결 팝업이 같은 값을 씁니다.
	public const float MAX_DISCONNECT_TIME = 10f;
	public const int MAX_PVP_LEVEL = 15;

	// 메시지 종류
	const string MESSAGE_CHECK_ENEMY = "check";
	const string MESSAGE_MY_DATA = "data";
	const string MESSAGE_READY = "ready";
	const string MESSAGE_PLAY_DATA = "play";

	public bool isLoginGPGS;
	public NEXT_EXCUTE? nextExecute;

	public PvpPlayerInfo playerInfo = new PvpPlayerInfo();
	public PvpPlayerInfo enemyInfo = new PvpPlayerInfo();

	public REQUEST_STATE requestState = REQUEST_STATE.INSERT_ROOM;
	public bool isStartQuickMatch;		// 빠른 매치부터 대전이 끝날 때까지
	public bool isOnServerProcess;		// 방에 연결되어 메시지를 주고받는 중
	public bool isPlayGame;				// 준비 애니메이션이 끝나고 대전 중
	public bool isLeftPlayer;			// 내가 나감 (패배)
	public bool isUpdateResultPanel;	// 결과(승/패)를 이미 기록함

	public float nowRequestTime;
	public float messageUpdateTime = 0.1f;
	public float maxDisconnectTime = MAX_DISCONNECT_TIME;
	public float connectTime;			// 마지막 메시지를 받은 뒤로
	public int updateEnemyStairs;		// 상대에게 마지막으로 보낸 내 계단 수

	static GPGSManager _instance;
	GameData _gameData;

	public static GPGSManager getInstance()
	{
		// 게임이 새로 뜨면 (새 GameData) 로그인도 대전도 처음부터입니다.
		if (_instance == null || _instance._gameData != Singleton<GameData>.Instance) {
			_instance = new GPGSManager();
			_instance._gameData = Singleton<GameData>.Instance;
		}
		return _instance;
	}

	/// <summary>
	/// 로그인은 GPGSProcess 가 합니다 (연결 팝업, 로그인 뒤 nextExecute).
	/// </summary>
	public void tryGameServiceLogin(NEXT_EXCUTE? nextExecute)
	{
		Singleton<GameData>.Instance.GPGSProcess.GetComponent<GPGSProcess>().tryGameServiceLogin(nextExecute);
	}

	public void showLeaderboardUI()
	{
		if (isLoginGPGS) {
			PlayGamesPlatform.Instance.ShowLeaderboardUI();
		}
		else {
			tryGameServiceLogin(NEXT_EXCUTE.LEADERBOARD);
		}
	}

	public void showAchievementUI()
	{
		if (isLoginGPGS) {
			PlayGamesPlatform.Instance.ShowAchievementsUI();
		}
		else {
			tryGameServiceLogin(NEXT_EXCUTE.ACHIEVEMENT);
		}
	}

	#region PVP LEVEL

	/// <summary>
	/// 승수로 대전 등급을 구합니다. 등급의 경계는 PVP_WIN 미션 표의 승수(10, 30, 60 ...)이고,
	/// restCount/maxCount 는 그 등급 안에서의 진행입니다. 예: 12승은 2등급, 2/20.
	/// 마지막 등급(MAX_PVP_LEVEL, 1050승부터)은 다음이 없고, 게이지는 1200승에서 가득 찹니다.
	/// </summary>
	public GameData.LevelInfo getPvpLevelInfo(int winCount)
	{
		List<GameData.MissionInfo> levelList = Singleton<GameData>.Instance.MissionPath[GameData.MISSION_TYPE.PVP_WIN];
		int beforeCount = 0;

		for (int i = 0; i < levelList.Count - 1; i++) {
			if (winCount < levelList[i].condition) {
				return new GameData.LevelInfo(levelList[i].level, winCount - beforeCount, levelList[i].condition - beforeCount);
			}
			beforeCount = levelList[i].condition;
		}

		int maxCount = levelList[levelList.Count - 1].condition - beforeCount;
		return new GameData.LevelInfo(MAX_PVP_LEVEL, System.Math.Min(winCount - beforeCount, maxCount), maxCount);
	}

	public string getPvpLevelName(int winCount)
	{
		return "ui_pvp_level" + getPvpLevelInfo(winCount).level;
	}

	#endregion

	#region REALTIME

	/// <summary>
	/// 빠른 매치로 상대 한 명을 찾습니다. 방이 연결되면 OnRoomConnected 가 CHECK_ENEMY_IN 으로 넘깁니다.
	/// maxDisconnectTime 안에 연결되지 않으면 GPGSProcess 가 GPGSDisconnect 합니다.
	/// </summary>
	public void startQuickMatch()
	{
		isStartQuickMatch = true;
		isOnServerProcess = false;
		isLeftPlayer = false;
		nowRequestTime = 0f;
		requestState = REQUEST_STATE.INSERT_ROOM;

		PlayGamesPlatform.Instance.RealTime.CreateQuickGame(1, 1, 0, this);
	}

	public void OnRoomConnected(bool success)
	{
		if (success) {
			isOnServerProcess = true;
			nowRequestTime = 0f;
			requestState = REQUEST_STATE.CHECK_ENEMY_IN;
		}
		else {
			GPGSDisconnect();
			AndroidPluginManager.GetInstance().AndroidMessageBoxWithLanguage(Singleton<LanguageMgr>.Instance.LanguageType, GameData.TRANSLATE_MESSAGE_TYPE.NETWORK_ERROR);
		}
	}

	void _sendMessage(JsonData message)
	{
		PlayGamesPlatform.Instance.RealTime.SendMessageToAll(true, Encoding.UTF8.GetBytes(message.ToJson()));
	}

	JsonData _newMessage(string type)
	{
		JsonData message = new JsonData();
		message["type"] = type;
		return message;
	}

	public void sendCheckEnemy()
	{
		_sendMessage(_newMessage(MESSAGE_CHECK_ENEMY));
	}

	/// <summary>
	/// 이름, 전적, 캐릭터와 스킨. 랜덤 캐릭터를 골랐으면 randomCharID 에 CHAR_RANDOM 을 실어 보냅니다.
	/// </summary>
	public void sendMyData()
	{
		GameData.CHAR_ID charID = Singleton<GameData>.Instance.SelectCharacter;

		playerInfo.charID = charID;
		playerInfo.skinIndex = Singleton<GameData>.Instance.CharacterPath[charID].selectedSkinIndex;
		playerInfo.randomCharID = -1;
		if (charID == GameData.CHAR_ID.CHAR_RANDOM || Singleton<GameData>.Instance.isSelectRandomCharacter) {
			playerInfo.randomCharID = (int)GameData.CHAR_ID.CHAR_RANDOM;
		}

		JsonData message = _newMessage(MESSAGE_MY_DATA);
		message["name"] = playerInfo.name;
		message["userID"] = playerInfo.userID;
		message["winCount"] = playerInfo.winCount;
		message["loseCount"] = playerInfo.loseCount;
		message["charID"] = (int)playerInfo.charID;
		message["skinIndex"] = playerInfo.skinIndex;
		message["randomCharID"] = playerInfo.randomCharID;
		_sendMessage(message);
	}

	public void sendCheckReady()
	{
		_sendMessage(_newMessage(MESSAGE_READY));
	}

	/// <summary>
	/// 지금 계단 수와 떨어졌는지(continueType), 지금 캐릭터 (랜덤 캐릭터는 게임을 시작하며 정해집니다).
	/// </summary>
	public void sendPlayData()
	{
		GameData.CHAR_ID charID = Singleton<GameData>.Instance.SelectCharacter;

		JsonData message = _newMessage(MESSAGE_PLAY_DATA);
		message["stairs"] = Singleton<GameData>.Instance.StaircaseCount;
		message["continueType"] = (int)Singleton<GameData>.Instance.GameMgr.GetComponent<GameMgr>().Player.GetComponent<PlayerMove>().continueType;
		message["charID"] = (int)charID;
		message["skinIndex"] = Singleton<GameData>.Instance.CharacterPath[charID].selectedSkinIndex;
		_sendMessage(message);
	}

	/// <summary>
	/// 상대의 메시지: 지금 단계에 맞는 답이 오면 다음 단계로 넘기고, 상대 기록과 계단을 채웁니다.
	/// </summary>
	public void OnRealTimeMessageReceived(bool isReliable, string senderId, byte[] data)
	{
		connectTime = 0f;

		JsonData message = JsonMapper.ToObject(Encoding.UTF8.GetString(data));
		string type = (string)message["type"];

		if (type == MESSAGE_CHECK_ENEMY) {
			if (requestState == REQUEST_STATE.CHECK_ENEMY_IN) {
				requestState = REQUEST_STATE.SEND_MY_DATA;
			}
		}
		else if (type == MESSAGE_MY_DATA) {
			enemyInfo.name = (string)message["name"];
			enemyInfo.userID = (string)message["userID"];
			enemyInfo.winCount = (int)message["winCount"];
			enemyInfo.loseCount = (int)message["loseCount"];
			enemyInfo.charID = (GameData.CHAR_ID)(int)message["charID"];
			enemyInfo.skinIndex = (int)message["skinIndex"];
			enemyInfo.randomCharID = (int)message["randomCharID"];

			if (requestState == REQUEST_STATE.SEND_MY_DATA) {
				requestState = REQUEST_STATE.READY_OK;
			}
		}
		else if (type == MESSAGE_READY) {
			if (requestState == REQUEST_STATE.READY_OK) {
				requestState = REQUEST_STATE.SHOW_MATCH_PANEL;
			}
		}
		else if (type == MESSAGE_PLAY_DATA) {
			GameMgr gameMgr = Singleton<GameData>.Instance.GameMgr.GetComponent<GameMgr>();
			if (gameMgr.PlayerEnemy == null) {
				return;
			}

			GameData.CHAR_ID charID = (GameData.CHAR_ID)(int)message["charID"];
			int skinIndex = (int)message["skinIndex"];
			if (charID != enemyInfo.charID || skinIndex != enemyInfo.skinIndex) {
				enemyInfo.charID = charID;
				enemyInfo.skinIndex = skinIndex;
				gameMgr.changePlayerEnemy(charID, skinIndex);
			}

			gameMgr.PlayerEnemy.GetComponent<PlayerEnemyMove>().updateStairsCount((CONTINUE_TYPE)(int)message["continueType"], (int)message["stairs"]);
		}
	}

	/// <summary>
	/// 대전 시작 (GPGSProcess 의 INIT_GAME): 티켓 하나를 쓰고, 상대 캐릭터를 세우고, 두 이름을 붙입니다.
	/// </summary>
	public void initGame()
	{
		updateEnemyStairs = 0;
		isPlayGame = false;

		Singleton<UserData>.Instance.pvpTicketCount--;
		Singleton<SaveData>.Instance.setData(SaveData.SAVE_DATA.PVP_TICKET, Singleton<UserData>.Instance.pvpTicketCount.ToString());
		Singleton<SaveData>.Instance.updateSaveData();

		GameMgr gameMgr = Singleton<GameData>.Instance.GameMgr.GetComponent<GameMgr>();
		gameMgr.createPlayerEnemy(enemyInfo.charID, GameData.PET_ID.PET_EMPTY, enemyInfo.winCount, enemyInfo.loseCount, enemyInfo.skinIndex);
		gameMgr.updatePlayerName(playerInfo.name);
		gameMgr.updateEnemyName(enemyInfo.name);
	}

	/// <summary>
	/// 내 쪽 연결이 끊김 (네트워크, 앱이 뒤로 감). 대전 중이면 바로 결과로 가고 (isLeftPlayer 면 패배),
	/// 아직 매칭 중이면 매칭을 접습니다.
	/// </summary>
	public void DisconnectPlayer()
	{
		PlayGamesPlatform.Instance.RealTime.LeaveRoom();

		if (requestState == REQUEST_STATE.PLAY_GAME ||
			requestState == REQUEST_STATE.SHOW_RESULT_TEXT ||
			requestState == REQUEST_STATE.COMPLETE_SHOW_RESULT_TEXT) {
			Singleton<GameData>.Instance.GamePlay = false;
			requestState = REQUEST_STATE.SHOW_RESULT_PANEL;
		}
		else if (requestState != REQUEST_STATE.SHOW_RESULT_PANEL && requestState != REQUEST_STATE.COMPLETE_SHOW_RESULT_PANEL) {
			GPGSDisconnect();
		}

		AndroidPluginManager.GetInstance().AndroidMessageBoxWithLanguage(Singleton<LanguageMgr>.Instance.LanguageType, GameData.TRANSLATE_MESSAGE_TYPE.DISCONNECT);
	}

	/// <summary>
	/// 방을 나와 대전 상태를 처음으로 돌리고 매칭 팝업을 닫습니다.
	/// </summary>
	public void GPGSDisconnect()
	{
		PlayGamesPlatform.Instance.RealTime.LeaveRoom();

		isStartQuickMatch = false;
		isOnServerProcess = false;
		isPlayGame = false;
		nowRequestTime = 0f;
		requestState = REQUEST_STATE.INSERT_ROOM;

		Singleton<GameData>.Instance.GameMgr.GetComponent<GameMgr>().matchGamePanel.GetComponent<PvpInfoPopup>().stopMatching();
	}

	#endregion
}
