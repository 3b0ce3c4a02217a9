/*
 * Swaps between two on-screen gear buttons: the index-0 button starts visible, and releasing a
 * button hides it, shows its target and sends the car input a target gear.
 */
using UnityEngine;

[System.Serializable]
public class ChangeGear : MonoBehaviour
{
    public Transform target;
    public int index;
    public ScreentInput carInput;
    public Drivetrain drivetrain;
    private Camera cam;
    private float screenWidth;
    private float screenHeight;
    private Vector3 startPosition;
    public ChangeGear() {
    }
    public virtual void Start() {
        cam = GameObject.FindGameObjectWithTag("ControlCamera").GetComponent<Camera>();
        screenWidth = this.cam.pixelWidth;
        screenHeight = this.cam.pixelHeight;
        // Requires objects tagged ControlCamera and MAIN in the scene, or startup throws.
        carInput = (ScreentInput) (GameObject.FindGameObjectWithTag("MAIN").GetComponent(typeof(ScreentInput)));
        startPosition = transform.localPosition;
        if ( index == 0 ) transform.gameObject.SetActive(true);
        else transform.gameObject.SetActive(false);
        // Every instance requests gear 2 at start, whichever runs first.
        carInput.setTargetGear(2);
    }
    public virtual void On_TouchDown(Gesture gesture) {
    }
    public virtual void On_TouchUp(Gesture gesture) {
        transform.gameObject.SetActive(false);
        target.gameObject.SetActive(true);
        // Index-0 release selects gear 0; its partner restores gear 2.
        if ( index == 0 ) carInput.setTargetGear(0);
        else carInput.setTargetGear(2);
    }
    public virtual void Update() {
    }
    public virtual void Main() {
    }
}
