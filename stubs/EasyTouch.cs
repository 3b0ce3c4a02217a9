// Stand-in for EasyTouch, the touch plug-in, which can't be had here: the members that the scripts call.
// The host picks the touched object itself (its touchup command), so no camera is needed for picking.
using UnityEngine;

public class Gesture { }

public static class EasyTouch
{
	public static void SetCamera(Camera camera) { }

	public static int GetTouchCount() => Input.touchCount;
}
