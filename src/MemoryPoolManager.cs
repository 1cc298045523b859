using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// 종류별 오브젝트 풀 (싱글톤). 슬롯이 쓰이는지는 각 오브젝트의 MemoryPoolObject가 가진다.
/// getObject는 쓰이지 않는 첫 오브젝트를 돌려주고, 없으면 null을 돌려준다(부르는 쪽이 새로 만들어 setObject로 넣는다).
/// 쓰는 쪽이 setUse(true)로 잡고, 다 쓰면 setUse(false)로 풀에 돌려준다.
/// </summary>
public class MemoryPoolManager {

	public enum OBJECT_TYPE
	{
		COIN,
		BIG_COIN,
		GREATE_COIN,
		BEST,
		BLOCK,
		EFFECT_GOLDSTAIRS
	}

	static MemoryPoolManager _instance = null;

	Dictionary<OBJECT_TYPE, List<GameObject>> _objectDictionary = new Dictionary<OBJECT_TYPE, List<GameObject>>();

	public static MemoryPoolManager getInstance()
	{
		if (_instance == null)
		{
			_instance = new MemoryPoolManager();
		}

		return _instance;
	}

	public List<GameObject> getObjectList(OBJECT_TYPE type)
	{
		if (!_objectDictionary.ContainsKey(type))
		{
			_objectDictionary[type] = new List<GameObject>();
		}

		// 파괴된 오브젝트는 풀에서 뺀다
		_objectDictionary[type].RemoveAll(obj => obj == null);

		return _objectDictionary[type];
	}

	public void setObject(OBJECT_TYPE type, GameObject obj)
	{
		getObjectList(type).Add(obj);
	}

	public GameObject getObject(OBJECT_TYPE type)
	{
		foreach (GameObject obj in getObjectList(type))
		{
			if (!obj.GetComponent<MemoryPoolObject>().isUse)
			{
				return obj;
			}
		}

		return null;
	}

	public void removeObject(OBJECT_TYPE type)
	{
		removeObject(type, getObjectList(type).Count);
	}

	/// <summary>
	/// 마지막에 넣은 것부터 count개를 파괴하고 풀에서 뺀다.
	/// </summary>
	public void removeObject(OBJECT_TYPE type, int count)
	{
		List<GameObject> objectList = getObjectList(type);

		for (int i = 0; i < count && objectList.Count > 0; i++)
		{
			GameObject.Destroy(objectList[objectList.Count - 1]);
			objectList.RemoveAt(objectList.Count - 1);
		}
	}

	/// <summary>
	/// 모든 오브젝트를 쓰지 않는 상태로 돌린다.
	/// </summary>
	public void resetObjectList(OBJECT_TYPE type)
	{
		foreach (GameObject obj in getObjectList(type))
		{
			obj.GetComponent<MemoryPoolObject>().setUse(false);
		}
	}
}
