/// <summary>
/// 실시간 대전의 선수 기록 (나: GPGSManager.playerInfo, 상대: GPGSManager.enemyInfo).
/// randomCharID 는 랜덤 캐릭터로 나왔을 때만 값이 있고, 아니면 -1 입니다.
/// </summary>
public class PvpPlayerInfo
{
	public string name = string.Empty;
	public string userID = string.Empty;
	public int winCount;
	public int loseCount;
	public GameData.CHAR_ID charID;
	public int skinIndex;
	public int randomCharID = -1;
}
