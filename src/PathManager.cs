/*
 * Advances through the child path points in order and sets PathTools.IsPathOver after the last
 * one. Awake collects the PathPoint children in hierarchy order and gives each a back-reference
 * and an index. It then shows the first point enabled and the rest disabled. A point's trigger
 * calls SendInformation, which hides that point and enables the next, while Update makes the green
 * material blink.
 */
using UnityEngine;

public class PathManager : MonoBehaviour
{
    private static PathManager _instance;

    public Material m_MatGreen;
    public Material m_MatRed;

    [SerializeField]
    public PathPoint[] pathPoints;

    public static PathManager instance 
    { 
        get
        { 
          return _instance; 
        } 
    }

    private float speedAlpha;//闪烁速度
    public float speedAlphaMAX = 2;

    private float rotationAngle;


    static bool isEnable = true;
    public static bool IsEnable { get { return isEnable; } set { isEnable = value; } }

    public float RotationAngle
    {
        get { return rotationAngle; }
        set { rotationAngle = value; }
    }

    // Use this for initialization
    void Awake()
    {


        _instance = this;
        speedAlpha = speedAlphaMAX;
		Debug.Log ("111111111111111111");
        PathTools.IsPathOver = false;
        pathPoints = GetComponentsInChildren<PathPoint>();

        for (int i = 0; i < pathPoints.Length; i++)
        {
            // Must be set before the state change below, since showing a point reads this
            // manager's materials through the back-reference.
            pathPoints[i].PathCircleManager = this;
            if (i == 0)
            {
                pathPoints[i].ReplacePathPointState(PathPoint.State.ShowAndEnabled);
            }
            else
            {
                pathPoints[i].ReplacePathPointState(PathPoint.State.ShowAndDisabled);
            }
            pathPoints[i].PathIndex = i;

			Debug.Log (" i = "+i);
        }

        // Alpha starts at full; with speedAlpha positive, the first Update clamps it at 1 and
        // turns the fade downward.
        Color color = m_MatGreen.GetColor("_TintColor");
        color.a = 1;
        m_MatGreen.SetColor("_TintColor", color);
    }
    // Use this for initialization
    void Start()
    {

    }
    public void ReplacePathPoint(PathPoint pathPoint, PathPoint.State state)
    {
        // Both visible states just re-enable the component; Hidden leaves enabled as it is.
        switch (state)
        {
            case PathPoint.State.ShowAndDisabled:
                pathPoint.enabled = true;
                break;
            case PathPoint.State.ShowAndEnabled:
                pathPoint.enabled = true;
                break;
        }
        pathPoint.ReplacePathPointState(state);
    }
    public void SendInformation(int pathIndex)
    {
        pathPoints[pathIndex].ReplacePathPointState(PathPoint.State.Hidden);
        // With 3 points, index 0 hides point 0 and enables point 1; index 2 has no successor and
        // instead marks the path over. An index outside the array throws.
        if (pathPoints.Length-1 > pathIndex)
        {
            pathPoints[pathIndex + 1].ReplacePathPointState(PathPoint.State.ShowAndEnabled);
        }
        if(pathPoints.Length-1 == pathIndex)
        {
            PathTools.IsPathOver = true;
        }
    }
    // Update is called once per frame
    void Update()
    {
        Color color = m_MatGreen.GetColor("_TintColor");
        color.a += speedAlpha * Time.deltaTime;
        // Bounces alpha between 0 and 1: with speedAlphaMAX 2 each fade takes half a second. Every
        // point showing this shared material blinks in step.
        if (color.a > 1)
        {
            color.a = 1;
            speedAlpha = -1 * speedAlphaMAX;
        }
        if (color.a < 0)
        {
            color.a = 0;
            speedAlpha = speedAlphaMAX;
        }
        m_MatGreen.SetColor("_TintColor", color);
    }

}
