// Stand-in for iTween (tweening plug-in): MoveTo moves the object to the target at once, without easing.
using UnityEngine;

public class iTween : MonoBehaviour
{
	public static void MoveTo(GameObject target, Vector3 position, float time)
	{
		target.transform.position = position;
	}
}
