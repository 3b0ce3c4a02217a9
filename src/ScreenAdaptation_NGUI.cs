using UnityEngine;

//相机
public class ScreenAdaptation_NGUI : MonoBehaviour
{

    // Use this for initialization
    void Start()
    {
        // Forces a 4:3 camera view and a fixed 768-pixel UI height regardless of the screen.
        gameObject.GetComponent<Camera>().aspect = 4f / 3f;
        UIRoot t_uiRoot = gameObject.transform.root.GetComponent<UIRoot>();
        if (t_uiRoot)
        {
            t_uiRoot.manualHeight = 768;
        }
    }

    // Update is called once per frame
    void Update()
    {

    }
}
