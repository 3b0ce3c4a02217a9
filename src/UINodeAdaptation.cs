/*
 * Stretches this UI node along x so a 1920×1080 design matches the screen's aspect ratio. Start
 * measures the root camera, compares its landscape aspect with the design's, and applies the ratio
 * to the x scale.
 */
using UnityEngine;

public class UINodeAdaptation : MonoBehaviour {

	public static Vector2 imageVec = new Vector2(1920,1080);

    public bool SCALE_X = true;

	// Use this for initialization
	void Start () {

        Camera _camera = transform.root.GetComponentInChildren<Camera>();

        UIRoot _uiRoot = transform.root.GetComponent<UIRoot>();
        Vector3 _scale = transform.localScale;
        Debug.Log("_camera.pixHight = " + _camera.pixelHeight);
        Debug.Log("_camera.pixWidth = " + _camera.pixelWidth);
        Vector2 pix = new Vector2(imageVec.x, imageVec.y);
        // The larger side is taken as width, so portrait screens give the same ratio as landscape.
        if (_camera.pixelWidth > _camera.pixelHeight)
        {
            pix.x = _camera.pixelWidth;
            pix.y = _camera.pixelHeight;
        }
        else
        {
            pix.x = _camera.pixelHeight;
            pix.y = _camera.pixelWidth;
        }
        
        float _uiscale = pix.y / _uiRoot.activeHeight;
        Debug.Log("uiscale = " + _uiscale);
        // Screen aspect divided by design aspect: 1024×768 gives 0.75, 2560×1080 gives about 1.33.
        float _activex = (pix.x * imageVec.y) / (pix.y * imageVec.x);
        Debug.Log("activex = " + _activex);


        if (gameObject.GetComponent<UITexture>() != null)
        {
            // UITexture nodes multiply their current x scale; other nodes get the ratio as an
            // absolute x. With SCALE_X false only widening (ratio above 1) is applied.
            if (SCALE_X == true)
            {
                _scale.x = transform.localScale.x * _activex;
            }
            else
            {
                if (_activex > 1)
                {
                    _scale.x = transform.localScale.x * _activex;
                }
                else
                {
                    _scale.x = transform.localScale.x;
                }
            }
        }
        else
        {
            if (SCALE_X == true)
            {
                _scale.x = _activex;
            }
            else
            {
                if (_activex > 1)
                {
                    _scale.x = _activex;
                }
            }
        }

        transform.localScale = _scale;
    }

}
