/*
 * Opens one cloud save slot and then branches on GPGSManager.nextExecute. On SAVE it turns every
 * SaveData key into a JSON string map and commits it; otherwise it reads the bytes into _loadData.
 * Every callback path ends in _complete, which hides the connect popup and clears nextExecute. A
 * message box appears only for a failure, for empty data or for a finished save. loadGameData uses
 * _loadData, which is filled only by a successful read, so it must run after one.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
using System.Text;
using LitJson;
using GooglePlayGames;
using GooglePlayGames.BasicApi;
using GooglePlayGames.BasicApi.SavedGame;

/// <summary>
/// 구글 클라우드 저장 (getInstance). initSaveGame 은 저장 파일을 열어 GPGSManager.nextExecute 에 따라
/// SaveData 의 값을 모두 올리거나(SAVE), 내려받아 복구할지 묻습니다(LOAD, RestorePopupUI).
/// loadGameData 는 받아 둔 값을 SaveData 에 쓰고 UserData 를 다시 읽은 뒤 복구 화면(RestoreUI)을 띄웁니다.
/// 끝나면 연결 팝업을 닫고 nextExecute 를 비웁니다.
/// </summary>
public class GPGSGameSave
{
	/// <summary>
	/// Saving and loading both open this one slot name, so a save overwrites the same slot a load
	/// reads.
	/// </summary>
	const string SAVE_NAME = "save_data";

	static GPGSGameSave _instance;

	Dictionary<string, string> _loadData;

	public static GPGSGameSave getInstance()
	{
		if (_instance == null) {
			_instance = new GPGSGameSave();
		}
		return _instance;
	}

	public void initSaveGame()
	{
		// ReadCacheOrNetwork may return cached data. When versions conflict, the one with the
		// longest playtime is kept before the callback runs.
		PlayGamesPlatform.Instance.SavedGame.OpenWithAutomaticConflictResolution(SAVE_NAME, DataSource.ReadCacheOrNetwork,
			ConflictResolutionStrategy.UseLongestPlaytime, _onSavedGameOpened);
	}

	bool _isSave()
	{
		return GPGSManager.getInstance().nextExecute == GPGSManager.NEXT_EXCUTE.SAVE;
	}

	void _onSavedGameOpened(SavedGameRequestStatus status, ISavedGameMetadata game)
	{
		if (status != SavedGameRequestStatus.Success) {
			_complete(_isSave() ? GameData.TRANSLATE_MESSAGE_TYPE.SAVE_FAILED : GameData.TRANSLATE_MESSAGE_TYPE.LOAD_FAILED);
			return;
		}

		// nextExecute is checked here, when the callback arrives, not when initSaveGame was
		// called.
		if (_isSave()) {
			Dictionary<string, string> data = new Dictionary<string, string>();
			// Keys are the enum member names; for example PVP_TICKET is stored under "PVP_TICKET".
			// Renaming a member leaves its cloud value unmatched, and loadGameData then writes an
			// empty string for it.
			foreach (SaveData.SAVE_DATA key in Enum.GetValues(typeof(SaveData.SAVE_DATA))) {
				data[key.ToString()] = Singleton<SaveData>.Instance.getData(key);
			}

			SavedGameMetadataUpdate update = new SavedGameMetadataUpdate.Builder().WithUpdatedDescription("Saved at " + DateTime.Now.ToString()).Build();
			PlayGamesPlatform.Instance.SavedGame.CommitUpdate(game, update, Encoding.UTF8.GetBytes(JsonMapper.ToJson(data)), _onSavedGameWritten);
		}
		else {
			PlayGamesPlatform.Instance.SavedGame.ReadBinaryData(game, _onSavedGameRead);
		}
	}

	void _onSavedGameWritten(SavedGameRequestStatus status, ISavedGameMetadata game)
	{
		_complete(status == SavedGameRequestStatus.Success ? GameData.TRANSLATE_MESSAGE_TYPE.SAVE_COMPLETE : GameData.TRANSLATE_MESSAGE_TYPE.SAVE_FAILED);
	}

	void _onSavedGameRead(SavedGameRequestStatus status, byte[] data)
	{
		if (status != SavedGameRequestStatus.Success) {
			_complete(GameData.TRANSLATE_MESSAGE_TYPE.LOAD_FAILED);
			return;
		}
		// A zero-length blob is reported as EMPTY_DATA instead of being handed to the JSON parser.
		if (data.Length == 0) {
			_complete(GameData.TRANSLATE_MESSAGE_TYPE.EMPTY_DATA);
			return;
		}

		_loadData = JsonMapper.ToObject<Dictionary<string, string>>(Encoding.UTF8.GetString(data));
		// Passing null closes the connect popup and clears nextExecute without a message box; the
		// restore question is shown next.
		_complete(null);

		// 복구할지 묻습니다 (예: loadGameData)
		Singleton<GameData>.Instance.UIMgr.GetComponent<UISpriteMgr>().RestorePopupUI.SetActive(true);
	}

	void _complete(GameData.TRANSLATE_MESSAGE_TYPE? message)
	{
		Singleton<GameData>.Instance.UIMgr.GetComponent<UISpriteMgr>().connectPopup.GetComponent<ConnectPopupManager>().hideConnectPopup();
		GPGSManager.getInstance().nextExecute = null;

		if (message.HasValue) {
			AndroidPluginManager.GetInstance().AndroidMessageBoxWithLanguage(Singleton<LanguageMgr>.Instance.LanguageType, message.Value);
		}
	}

	/// <summary>
	/// 저장본에 없는 값은 비웁니다. 복구 화면은 확인(RestoreManager.onOkButton)으로 앱을 닫을 때까지 떠 있습니다.
	/// </summary>
	public void loadGameData()
	{
		foreach (SaveData.SAVE_DATA key in Enum.GetValues(typeof(SaveData.SAVE_DATA))) {
			string value;
			Singleton<SaveData>.Instance.setData(key, _loadData.TryGetValue(key.ToString(), out value) ? value : string.Empty);
		}
		// Every key is set first and persisted once, before initData rebuilds the user data from
		// the restored values.
		Singleton<SaveData>.Instance.updateSaveData();
		Singleton<InitData_android>.Instance.initData();

		Singleton<GameData>.Instance.isActiveRestorePopup = true;
		GameObject restoreUI = Singleton<GameData>.Instance.UIMgr.GetComponent<UISpriteMgr>().RestoreUI;
		restoreUI.SetActive(true);
		restoreUI.GetComponent<RestoreManager>().showRestorePopup();
	}
}
