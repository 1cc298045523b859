using UnityEngine;

/// <summary>
/// 스프라이트 한 장씩 넘기는 애니메이션. setAnimation 으로 장 수와 한 장의 시간을 정하고
/// (loop 면 바로 반복 재생), playAnimationLoop(prefix) 는 prefix1 .. prefix{frameCount} 를 frameTime 마다
/// 돌려 가며 계속 보여줍니다.
/// </summary>
public class AnimationManager : MonoBehaviour {

	public enum SPRITE_TYPE
	{
		NGUI,
	}

	SPRITE_TYPE _type;
	string _spritePrefix;
	int _frameCount;
	float _frameTime;

	bool _isPlay;
	int _frameIndex;
	float _nowTime;

	public void setAnimation(SPRITE_TYPE type, string spritePrefix, int frameCount, float frameTime, bool loop)
	{
		_type = type;
		_spritePrefix = spritePrefix;
		_frameCount = frameCount;
		_frameTime = frameTime;

		if (loop) {
			playAnimationLoop(spritePrefix);
		}
	}

	public void playAnimationLoop(string spritePrefix)
	{
		_spritePrefix = spritePrefix;
		_isPlay = true;
		_frameIndex = 0;
		_nowTime = 0f;
		_updateSprite();
	}

	void Update()
	{
		if (!_isPlay) return;

		_nowTime += Time.deltaTime;
		if (_nowTime >= _frameTime) {
			_nowTime = 0f;
			_frameIndex = (_frameIndex + 1) % _frameCount;
			_updateSprite();
		}
	}

	void _updateSprite()
	{
		if (_type == SPRITE_TYPE.NGUI) {
			GetComponent<UISprite>().spriteName = _spritePrefix + (_frameIndex + 1);
		}
	}
}
