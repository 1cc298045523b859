using UnityEngine;

/// <summary>
/// 씬에 하나만 있는 MonoBehaviour 의 공용 접근자. Instance 는 살아 있는 인스턴스를 돌려주고,
/// 없으면 씬에서 찾고, 그래도 없으면 타입 이름의 GameObject 를 만들어 붙입니다.
/// 생성자에서 바로 등록하므로 그 컴포넌트의 Awake 안에서도 Instance 가 자기 자신입니다
/// (GameData.Awake, UserData.Awake 가 이것에 기댑니다).
/// </summary>
public class Singleton<T> : MonoBehaviour where T : MonoBehaviour
{
	static T _instance;

	protected Singleton()
	{
		// 파괴된 인스턴스는 null 로 비교되므로 새 것이 그 자리를 이어받습니다.
		if (_instance == null) {
			_instance = this as T;
		}
	}

	public static T Instance
	{
		get {
			if (_instance == null) {
				_instance = FindObjectOfType<T>();
				if (_instance == null) {
					_instance = new GameObject(typeof(T).Name).AddComponent<T>();
				}
			}
			return _instance;
		}
	}
}
