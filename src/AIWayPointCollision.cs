/*
 * Tracks whether any collider is inside this trigger volume: entering and each stay frame clear
 * isCanGoBack, and any exit sets it again.
 */
using UnityEngine;

[System.Serializable]
public class AIWayPointCollision : MonoBehaviour
{
    public bool isCanGoBack;
    public AIWayPointCollision() {
        isCanGoBack = true;
    }
    public virtual void OnTriggerEnter(Collider other) {
        isCanGoBack = false;
    }
    public virtual void OnTriggerStay(Collider other) {
        isCanGoBack = false;
    }
    public virtual void OnTriggerExit(Collider other) {
        isCanGoBack = true;
    }
    public virtual void Main() {
    }
}
