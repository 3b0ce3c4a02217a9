/*
 * One marker on the path: it stores its state and index, swaps its renderer material or visibility
 * to match the state, and reports to its PathManager when a car enters its trigger while enabled.
 * Hiding also plays the TeachOut sound.
 */
using UnityEngine;

public class PathPoint : MonoBehaviour
{
    public enum State
    {
        ShowAndDisabled,
        ShowAndEnabled,
        Hidden,
    }

    /// <summary>
    /// 本对象所在的精度条类中的编号
    /// </summary>
    private int pathIndex;

    public int PathIndex {
        get { return pathIndex; }
        set { pathIndex = value; }
    }



    /// <summary>
    /// Defaults to ShowAndDisabled, the first enum value, until a state is applied.
    /// </summary>
    State state;

    PathManager pathManager;

    public PathManager PathCircleManager
    {
        get { return pathManager; }
        set { pathManager = value; }
    }

    /// <summary>
    /// Switches the state of the correct point.
    /// </summary>
    public State pointState
    {
        set
        {
            ReplacePathPointState(value);
        }
        get
        {
            return state;
        }
    }

    /// <summary>
    /// Replaces the state of the correct point.
    /// 切换进度条中 点的状态
    /// </summary>
    /// 
    public  void ReplacePathPointState(State _state)
    {
        // Stored first so the trigger check sees the new state.
        state = _state;
        switch (state)
        {
            case State.Hidden:
                SetHidden();
                break;
            case State.ShowAndDisabled:
                SetShowAndDisabled();
                break;
            case State.ShowAndEnabled:
                SetShowAndEnabled();
                break;
        }
    }

    protected void SetHidden()
    {
        SoundControl.instance.PlaySound(SoundEnum.TeachOut);
        this.gameObject.GetComponent<Renderer>().enabled = false;
    }
    protected void SetShowAndEnabled()
    {
        // Needs PathCircleManager assigned; the green and red materials come from it.
        this.gameObject.GetComponent<Renderer>().sharedMaterial = pathManager.m_MatGreen;
        this.gameObject.GetComponent<Renderer>().enabled = true;
    }
    protected void SetShowAndDisabled()
    {
        this.gameObject.GetComponent<Renderer>().sharedMaterial = pathManager.m_MatRed;
        this.gameObject.GetComponent<Renderer>().enabled = true;
    }
    void OnTriggerEnter(Collider other)
    {
        // Only the enabled point reports, and reporting hides it, so a car re-entering cannot
        // advance the path twice.
        if (this.state == State.ShowAndEnabled)
        {
            // NameToLayer returns -1 for an undefined layer name, which matches no object.
            if (other.gameObject.layer == LayerMask.NameToLayer("playerCar") ||
                other.gameObject.layer == LayerMask.NameToLayer("carout"))
            {
                pathManager.SendInformation(pathIndex);
            }
        }
    }
}
