/*
 * Drives Google Play Games sign-in and the per-frame polling of a real-time match.
 * tryGameServiceLogin configures and activates the platform, stores the pending follow-up action
 * on the GPGSManager singleton, shows a connect popup and starts a delayed authentication whose
 * callback records the player and runs that action. Update calls _requestServerProcess every
 * frame, which reads and advances GPGSManager.requestState on a timer, sending match messages and
 * switching panels. The same method also times out a quick match that never reaches the server
 * process.
 */
using UnityEngine;
using System.Collections;
using GooglePlayGames.BasicApi;

public class GPGSProcess : MonoBehaviour
{
	/// <summary>
	/// Guards against starting a second sign-in while one is pending; repeat calls during that time
	/// are ignored.
	/// </summary>
	private bool _isTryLogin;

	void Start() {
		// Registers this object on the shared GameData so other code can reach it.
		Singleton<GameData>.Instance.GPGSProcess = gameObject;
	}

    /// <summary>
    /// A null nextExecute means sign in only; otherwise the callback runs the named action after a
    /// successful login.
    /// </summary>
    public void  tryGameServiceLogin(GPGSManager.NEXT_EXCUTE? nextExecute)
    {
        if (!_isTryLogin)
        {
            PlayGamesClientConfiguration config = new PlayGamesClientConfiguration.Builder()
                .EnableSavedGames()
                .Build();

            GooglePlayGames.PlayGamesPlatform.InitializeInstance(config);
            GooglePlayGames.PlayGamesPlatform.Activate();

            GPGSManager.getInstance().nextExecute = nextExecute;

			Singleton<GameData>.Instance.UIMgr.GetComponent<UISpriteMgr>().connectPopup.GetComponent<ConnectPopupManager>().showConnectPopup(GameData.CONNECT_TYPE.CONNECT);

			// The coroutine pauses at its 1.5-second wait, so the flag below is set before the
			// authentication callback can clear it.
			tryLogin();
			// The flag holds while the sign-in is pending; the sign-in callback clears it.
			_isTryLogin = true;
        }
    }

    private IEnumerator tryLoginDelay()
	{
		yield return new WaitForSeconds(1.5f);

		// Both outcomes end by clearing _isTryLogin, so a failed attempt can be retried.
		Social.localUser.Authenticate((bool success) => {
			bool completeLogin = false;

			if( success) {
                GPGSManager.getInstance().isLoginGPGS = true;

                string name = Social.localUser.userName;
                string id = Social.localUser.id;

                GPGSManager.getInstance().playerInfo.name = name;
                GPGSManager.getInstance().playerInfo.userID = id;

                AnalyticsEventManager.getInstance().sendGooglePlayServiceLogin(true);

                if (!GPGSManager.getInstance().nextExecute.HasValue) {
                    print("GPGS LOGIN NEXT EXECUTE NULL");
                    completeLogin = true;
                }
                else {
                    if (GPGSManager.getInstance().nextExecute.Value == GPGSManager.NEXT_EXCUTE.LEADERBOARD) {
                        completeLogin = true;
                        GPGSManager.getInstance().showLeaderboardUI();
                    }
                    else if (GPGSManager.getInstance().nextExecute.Value == GPGSManager.NEXT_EXCUTE.ACHIEVEMENT) {
                        completeLogin = true;
                        GPGSManager.getInstance().showAchievementUI();
                    }
                    else if (GPGSManager.getInstance().nextExecute.Value == GPGSManager.NEXT_EXCUTE.PVP) {
                        print("GPGS LOGIN NEXT EXECUTE PVP");
                        completeLogin = true;
                        Singleton<GameData>.Instance.GameMgr.GetComponent<GameMgr>().onPlayRealTimeButtonTouch();
                    }
                    else if (GPGSManager.getInstance().nextExecute.Value == GPGSManager.NEXT_EXCUTE.LOAD ||
                          GPGSManager.getInstance().nextExecute.Value == GPGSManager.NEXT_EXCUTE.SAVE ){

                        GPGSGameSave.getInstance().initSaveGame();
                    }
                }
            }
            else {
                completeLogin = true;

                GPGSManager.getInstance().isLoginGPGS = false;

                AnalyticsEventManager.getInstance().sendGooglePlayServiceLogin(false);

                print ("GPGS LOGIN FAILED");
            }

			// Only finished actions and failures hide the popup and clear the pending action.
			if( completeLogin)
			{
				Singleton<GameData>.Instance.UIMgr.GetComponent<UISpriteMgr>().connectPopup.GetComponent<ConnectPopupManager>().hideConnectPopup();
                GPGSManager.getInstance().nextExecute = null;
            }
			_isTryLogin = false;
        });
    }

	public void  tryLogin()
	{
		// The coroutine is started by its name string, so renaming tryLoginDelay would stop the
		// login from running.
		StartCoroutine("tryLoginDelay");
	}

	void _requestServerProcess()
	{
        // While the server process is active, the state switch runs only once nowRequestTime
        // exceeds messageUpdateTime. With a 0.25 s frame and a messageUpdateTime of 0.5, it runs
        // on every third frame, because the timer is checked before this frame's delta is added.
        if (GPGSManager.getInstance().isOnServerProcess) {
            if (GPGSManager.getInstance().nowRequestTime > GPGSManager.getInstance().messageUpdateTime) {
                switch (GPGSManager.getInstance().requestState) {
                    // INSERT_ROOM and the COMPLETE_ states do nothing and wait for requestState to
                    // be changed.
                    case GPGSManager.REQUEST_STATE.INSERT_ROOM:
                        break;

                    case GPGSManager.REQUEST_STATE.CHECK_ENEMY_IN:
                        GPGSManager.getInstance().sendCheckEnemy();
                        break;

                    case GPGSManager.REQUEST_STATE.SEND_MY_DATA:
                        GPGSManager.getInstance().sendMyData();
                        break;

                    case GPGSManager.REQUEST_STATE.READY_OK:
                        GPGSManager.getInstance().sendCheckReady();
                        break;

                    case GPGSManager.REQUEST_STATE.SHOW_MATCH_PANEL:
                        // Moving to COMPLETE_SHOW_MATCH_PANEL right away makes the match panel
                        // update happen once per entry into SHOW_MATCH_PANEL.
                        _showMatchPanel();
						GPGSManager.getInstance().requestState = GPGSManager.REQUEST_STATE.COMPLETE_SHOW_MATCH_PANEL;
                        break;

                    case GPGSManager.REQUEST_STATE.COMPLETE_SHOW_MATCH_PANEL:
                        break;

                    case GPGSManager.REQUEST_STATE.INIT_GAME:
						// The previous mode is saved only when the mode is not already REALTIME,
						// so a repeated init does not overwrite it with REALTIME.
						if( Singleton<GameData>.Instance.SelectMode != GameData.MODE_ID.REALTIME)
						{
							Singleton<GameData>.Instance.SelectPreviousMode = Singleton<GameData>.Instance.SelectMode;
							Singleton<GameData>.Instance.SelectMode = GameData.MODE_ID.REALTIME;
						}
						GPGSManager.getInstance().connectTime = 0f;
                        GPGSManager.getInstance().initGame();
                        GPGSManager.getInstance().requestState = GPGSManager.REQUEST_STATE.PLAY_GAME;

                        Singleton<GameData>.Instance.GameMgr.GetComponent<GameMgr>().matchGamePanel.GetComponent<PvpInfoPopup>().stopMatching();
                        Singleton<GameData>.Instance.GameMgr.GetComponent<GameMgr>().matchPanel.SetActive(false);
                        GPGSManager.getInstance().isUpdateResultPanel = false;
                        break;

                    case GPGSManager.REQUEST_STATE.PLAY_GAME:
                        GPGSManager.CONTINUE_TYPE type = Singleton<GameData>.Instance.GameMgr.GetComponent<GameMgr>().Player.GetComponent<PlayerMove>().continueType;

                        // Play data is sent only when the local staircase count has changed since
                        // the last send or a continue type is set; recording the count afterwards
                        // suppresses duplicate sends.
                        if (GPGSManager.getInstance().updateEnemyStairs != Singleton<GameData>.Instance.StaircaseCount ||
                            type != GPGSManager.CONTINUE_TYPE.NONE) {
                            GPGSManager.getInstance().sendPlayData();
                            GPGSManager.getInstance().updateEnemyStairs = Singleton<GameData>.Instance.StaircaseCount;
                        }
                        break;

                    case GPGSManager.REQUEST_STATE.SHOW_RESULT_TEXT:
                        Singleton<GameData>.Instance.GameMgr.GetComponent<GameMgr>().readyPanel.SetActive(true);
                        Singleton<GameData>.Instance.GameMgr.GetComponent<GameMgr>().readyPanel.GetComponent<RealTimeGamePopup>().showGamePopup();

                        // The state advances at once so the ready popup is shown only a single
                        // time.
                        GPGSManager.getInstance().requestState = GPGSManager.REQUEST_STATE.COMPLETE_SHOW_RESULT_TEXT;
                        break;

                    case GPGSManager.REQUEST_STATE.COMPLETE_SHOW_RESULT_TEXT:
                        break;

                    case GPGSManager.REQUEST_STATE.SHOW_RESULT_PANEL:
                        print("GPGS REQUEST SHOW RESULT PANEL");
                        // A last play-data send goes out before the result UI scene is requested
                        // through UIScene and ChangeUI.
                        GPGSManager.getInstance().sendPlayData();
                        Singleton<GameData>.Instance.GameMgr.GetComponent<GameMgr>().readyPanel.GetComponent<RealTimeGamePopup>().stopGamePopup();

                        Singleton<GameData>.Instance.UIScene = GameData.UI_SCENE.UI_OVER_REALTIME;
                        Singleton<GameData>.Instance.ChangeUI = true;

						GPGSManager.getInstance().requestState = GPGSManager.REQUEST_STATE.COMPLETE_SHOW_RESULT_PANEL;
                        break;

                    case GPGSManager.REQUEST_STATE.COMPLETE_SHOW_RESULT_PANEL:
                        break;
                }

                // Resetting here restarts the throttle; the add below then counts this frame
                // toward the next interval.
                GPGSManager.getInstance().nowRequestTime = 0f;
            }

            GPGSManager.getInstance().nowRequestTime += Time.deltaTime;
        }
        else
        {
            if (GPGSManager.getInstance().isStartQuickMatch) {
                // Without the server process, the same timer measures how long a quick match has
                // waited. Past maxDisconnectTime, the match is disconnected and a network error
                // message is shown.
                if (GPGSManager.getInstance().nowRequestTime > GPGSManager.getInstance().maxDisconnectTime) {
                    GPGSManager.getInstance().GPGSDisconnect();
                    AndroidPluginManager.GetInstance().AndroidMessageBoxWithLanguage(Singleton<LanguageMgr>.Instance.LanguageType, GameData.TRANSLATE_MESSAGE_TYPE.NETWORK_ERROR);
                }
                  
                GPGSManager.getInstance().nowRequestTime += Time.deltaTime;
            }
            
        }
	}

	void Update()
	{
        _requestServerProcess();
	}

	void _showMatchPanel()
	{
        Singleton<GameData>.Instance.GameMgr.GetComponent<GameMgr>().matchGamePanel.GetComponent<PvpInfoPopup>().completeEnemyMatching(GPGSManager.getInstance().enemyInfo);
    }
}
