/*
 * When clicked, passes this button's GameObject to OptionsButtons.instance.OnButton, so that
 * instance must already be set.
 */
using UnityEngine;

public class OptionsButtonClick : MonoBehaviour {

    void OnClick()
    {
        OptionsButtons.instance.OnButton(this.gameObject);
    }
}
