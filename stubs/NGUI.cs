// Stand-in for NGUI, the UI plug-in, which can't be had here: the widgets, UIRoot and NGUITools members
// that the scripts call. The sound device is the host's, so PlaySound prints the clip it plays.
using System;
using UnityEngine;

public class UISprite : MonoBehaviour
{
	public string spriteName;

	// Snaps the widget to whole pixels (there is no atlas here to take a size from).
	public void MakePixelPerfect()
	{
		Vector3 p = transform.localPosition, s = transform.localScale;
		transform.localPosition = new Vector3(MathF.Round(p.x), MathF.Round(p.y), MathF.Round(p.z));
		transform.localScale = new Vector3(MathF.Round(s.x), MathF.Round(s.y), MathF.Round(s.z));
	}
}

public class UIImageButton : MonoBehaviour
{
	public UISprite target;
	public string normalSprite;
	public string hoverSprite;
	public string pressedSprite;
	public string disabledSprite;
	public bool isEnabled = true;
}

public class UIButton : MonoBehaviour { }

public class UILabel : MonoBehaviour { }

public class UITexture : MonoBehaviour { }

public class UIRoot : MonoBehaviour
{
	public int manualHeight = 720;
	public int activeHeight => manualHeight;
}

public static class NGUITools
{
	public static void PlaySound(AudioClip clip) => Debug.Log("PlaySound " + clip.name);
}
