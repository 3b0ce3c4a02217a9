using UnityEngine;

/// <summary>
/// The car's screen input, on the object tagged MAIN; keeps the gear that the gear buttons ask for.
/// </summary>
public class ScreentInput : MonoBehaviour
{
    public int targetGear;

    public void setTargetGear(int gear)
    {
        targetGear = gear;
    }
}
