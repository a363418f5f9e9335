using UnityEngine;

/// <summary>
/// Fades the screen out, loads a level, then fades back in. It counts real time, since the
/// game-over buttons call it while the game is paused.
/// </summary>
public class AutoFade : MonoBehaviour
{
	public static float FADE_TIME = 0.5f;

	private static AutoFade instance;
	private float fadeOutTime, fadeInTime;
	private int levelIndex = -1;
	private string levelName;
	private bool loaded;
	private float alpha;

	private static bool Fading
	{
		get { return instance != null; }
	}

	public static void LoadLevel(string aLevelName, float aFadeOutTime, float aFadeInTime, Color aColor)
	{
		if (Fading) return;
		begin(aFadeOutTime, aFadeInTime).levelName = aLevelName;
	}

	public static void LoadLevel(int aLevelIndex, float aFadeOutTime, float aFadeInTime, Color aColor)
	{
		if (Fading) return;
		begin(aFadeOutTime, aFadeInTime).levelIndex = aLevelIndex;
	}

	private static AutoFade begin(float aFadeOutTime, float aFadeInTime)
	{
		GameObject go = new GameObject("AutoFade");
		DontDestroyOnLoad(go);
		instance = go.AddComponent<AutoFade>();
		instance.fadeOutTime = aFadeOutTime;
		instance.fadeInTime = aFadeInTime;
		return instance;
	}

	void Update()
	{
		if (!loaded)
		{
			alpha += fadeOutTime > 0 ? Time.unscaledDeltaTime / fadeOutTime : 1;
			if (alpha >= 1)
			{
				alpha = 1;
				loaded = true;
				if (levelName != null)
					Application.LoadLevel(levelName);
				else
					Application.LoadLevel(levelIndex);
			}
		}
		else
		{
			alpha -= fadeInTime > 0 ? Time.unscaledDeltaTime / fadeInTime : 1;
			if (alpha <= 0)
			{
				instance = null;
				Destroy(gameObject);
			}
		}
	}
}
