using UnityEngine;

/// <summary>
/// 계단 한 칸의 정보 (StageMgr.listStageBlock). struct 라서 꺼내 고친 뒤 다시 넣어야 합니다.
/// </summary>
public struct BlockInfo {
	public bool turn;					// 이 칸에서 방향을 바꿈
	public bool isLeft;					// 왼쪽으로 놓인 칸
	public GameObject objBlock;			// 계단 오브젝트

	// MEGAVOLT 모드 전기 연출
	public GameObject voltAni;
	public GameObject voltMark;
	public GameObject voltWarning;
}
