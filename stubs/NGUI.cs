// Stand-in for the NGUI user-interface library: widgets that keep the values the game sets
// (labels, sprites, bars, panels, tweens, grids), plus the game's own NGUITools additions
// PlaySound(clip, loop) and Speed.
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

public class UIWidget : MonoBehaviour
{
	public Color color = Color.white;
	public float alpha { get { return color.a; } set { color.a = Mathf.Clamp01(value); } }
}

public class UILabel : UIWidget
{
	public string text = "";
	public int fontSize = 20;
}

public class UIBasicSprite : UIWidget
{
	float fill = 1f;
	public float fillAmount { get { return fill; } set { fill = Mathf.Clamp01(value); } }
}

public class UISprite : UIBasicSprite
{
	public string spriteName = "";
}

/// <summary>Moves its value from one end to the other over duration, in real time.</summary>
public abstract class UITweener : MonoBehaviour
{
	public float duration = 1f;
	public float tweenFactor = 1f;
	float direction;

	public void PlayForward() { Play(1f); }
	public void PlayReverse() { Play(-1f); }
	void Play(float dir)
	{
		direction = dir;
		enabled = true;
	}

	void Update()
	{
		if (direction == 0f) direction = 1f;
		tweenFactor = Mathf.Clamp01(tweenFactor + direction * (duration > 0f ? Time.unscaledDeltaTime / duration : 1f));
		Sample(tweenFactor);
		if (tweenFactor == (direction > 0f ? 1f : 0f)) enabled = false;
	}

	protected abstract void Sample(float factor);
}

public class TweenScale : UITweener
{
	public Vector3 from = Vector3.one, to = Vector3.one;
	protected override void Sample(float f) { transform.localScale = from + (to - from) * f; }
}

public class TweenPosition : UITweener
{
	public Vector3 from, to;
	protected override void Sample(float f) { transform.localPosition = from + (to - from) * f; }
}

public class UIPanel : MonoBehaviour
{
	public int depth;
	public Vector2 clipOffset;
}

public class UIProgressBar : MonoBehaviour
{
	float current;
	public float value { get { return current; } set { current = Mathf.Clamp01(value); } }
}

public class UISlider : UIProgressBar { }

public class UIScrollBar : UIProgressBar { }

public class UIGrid : MonoBehaviour
{
	public List<Transform> GetChildList() { return transform.children.Where(t => t.gameObject.activeSelf).ToList(); }

	/// <summary>Lays the active children out in a column, one cellHeight apart.</summary>
	public float cellHeight = 100f;
	public void Reposition()
	{
		List<Transform> list = GetChildList();
		// This stub always lays the children out in one column. NGUI places them by the grid's
		// arrangement, cell width and items per line.
		for (int i = 0; i < list.Count; i++) list[i].localPosition = new Vector3(0f, -i * cellHeight, 0f);
	}
}

public class UICenterOnChild : MonoBehaviour
{
	/// <summary>
	/// Does nothing here; NGUI moves the scroll view so that the target sits at its centre.
	/// </summary>
	public void CenterOn(Transform target) { }
}

public class UIScrollView : MonoBehaviour
{
	public void ResetPosition() { transform.localPosition = Vector3.zero; }
}

public class UIButton : MonoBehaviour { }

public class TypewriterEffect : MonoBehaviour
{
	public int charsPerSecond = 20;
}

public static class NGUITools
{
	public static float soundVolume = 1f;
	static AudioSource speed;

	/// <summary>The looping engine-sound source that PlaySound(clip, true) plays on.</summary>
	public static AudioSource Speed
	{
		get
		{
			if (speed == null) speed = Player("NGUITools Speed");
			return speed;
		}
	}

	static AudioSource Player(string name)
	{
		GameObject go = new GameObject(name);
		Object.DontDestroyOnLoad(go);
		return go.AddComponent<AudioSource>();
	}

	public static AudioSource PlaySound(AudioClip clip)
	{
		if (clip == null) return null;
		AudioSource source = Player("One shot audio");
		source.clip = clip;
		source.volume = soundVolume;
		source.Play();
		// Each sound gets its own object, removed after one second whatever the clip's length.
		// NGUI plays one-shot sounds through a shared AudioSource with PlayOneShot.
		Object.Destroy(source.gameObject, 1f);
		return source;
	}

	public static AudioSource PlaySound(AudioClip clip, bool loop)
	{
		if (!loop) return PlaySound(clip);
		Speed.clip = clip;
		Speed.loop = true;
		Speed.volume = soundVolume;
		Speed.Play();
		return Speed;
	}
}
