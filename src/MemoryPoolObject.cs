/*
 * Keeps an object's active state in step with its in-use flag, so a pool can read isUse; objects
 * start inactive from Awake.
 */
using UnityEngine;

public class MemoryPoolObject : MonoBehaviour {

    bool        _isUse;
    public bool isUse { get { return _isUse; } }

    void Awake()
    {
        gameObject.SetActive(false);
    }

	public void setUse(bool isUse)
    {
        _isUse = isUse;

        if (isUse)
        {
            gameObject.SetActive(true);
        }
        else
        {
            gameObject.SetActive(false);
        }
    } 
}
