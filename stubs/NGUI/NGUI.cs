// Stand-in for NGUI (Tasharen's UI plug-in): the widgets, tweens and camera the game touches, as plain state holders
// (no drawing). A button is an object whose handler the player reaches by a message, so no button class is written.
using UnityEngine;

public class UIWidget : MonoBehaviour
{
	public Color color { get; set; } = Color.white;
}

public class UILabel : UIWidget
{
	public string text { get; set; } = "";
}

public class UIBasicSprite : UIWidget
{
	// NGUI keeps the fill within 0..1.
	float _fillAmount = 1f;
	public float fillAmount { get { return _fillAmount; } set { _fillAmount = System.Math.Max(0f, System.Math.Min(1f, value)); } }
}

public class UISprite : UIBasicSprite
{
	public string spriteName { get; set; }
	public UIAtlas atlas { get; set; }
}

public class UITexture : UIBasicSprite
{
	public Texture mainTexture { get; set; }
}

// An atlas is an asset, not a component.
public class UIAtlas : Object
{
}

public class UIProgressBar : MonoBehaviour
{
	public float value { get; set; }
}

public class UIGrid : MonoBehaviour
{
	public void AddChild(Transform trans) { trans.parent = transform; }
	// Lays the children out on screen; nothing is drawn here.
	public void Reposition() { }
}

public class UIScrollView : MonoBehaviour
{
	// Scrolls back to the top; nothing is drawn here.
	public void ResetPosition() { }
}

public class UICamera : MonoBehaviour
{
	public bool useTouch = true;
	public bool allowMultiTouch = true;
}

public class UIPlaySound : MonoBehaviour
{
	public AudioClip audioClip;
}

// A tween runs while enabled; it is not animated here: played forward, it is at its end at once.
public class UITweener : MonoBehaviour
{
	public void ResetToBeginning() { }
	public void PlayForward() { enabled = true; Finish(); }
	protected virtual void Finish() { }
}

public class TweenAlpha : UITweener { }
public class TweenColor : UITweener { }
public class TweenPosition : UITweener { }
// Grows to full size (NGUI's default end).
public class TweenScale : UITweener
{
	protected override void Finish() { transform.localScale = Vector3.one; }
}
