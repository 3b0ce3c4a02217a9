using UnityEngine;

/// <summary>
/// The car's current camera view, on its child PlayerCar; 1 is the driver's inner view.
/// </summary>
public class ChangeView : MonoBehaviour
{
    public int cameraPos;
}
