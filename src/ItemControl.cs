/*
 * Records each direct child's world position, rotation and active flag when Start runs, and
 * ResetAllItem writes those records back so the children return to that starting state. The nested
 * Item holds one child's Transform with its copied values, and the records are kept in an
 * ArrayList in child order.
 */
using UnityEngine;
using System.Collections;

public class ItemControl : MonoBehaviour {

    private class Item
    {
        private Transform tranf;
        private Vector3 position;
        private Quaternion rotation;
        private bool isActive;

        public Item()
        {
            tranf = null;
            position = Vector3.zero;
            rotation = new Quaternion(0, 0, 0, 0);
            isActive = false;
        }

        public void setTransform(Transform t)
        {
            tranf = t;

            // World-space values are stored, so Reset restores the world pose even if the parent
            // has moved since.
            position.x = t.position.x;
            position.y = t.position.y;
            position.z = t.position.z;

            rotation.x = t.rotation.x;
            rotation.y = t.rotation.y;
            rotation.z = t.rotation.z;
            rotation.w = t.rotation.w;

            isActive = tranf.gameObject.activeSelf;
        }

        public Transform getTransform()
        {
            return tranf;
        }

        /// <summary>
        /// Needs setTransform to have been called first, because a new Item has no Transform to
        /// write to.
        /// </summary>
        public void Reset()
        {
            tranf.position = position;
            tranf.rotation = rotation;
            tranf.gameObject.SetActive(isActive);
        }
    }

    private int count = 0;

    public ArrayList array = new ArrayList();

    // Use this for initialization
    void Start () {
        // Only direct children that exist when Start runs are captured, so children added later
        // are never reset.
        count = transform.childCount;
        for (int i = 0; i < count; ++i)
        {
            Transform t = transform.GetChild(i);
            Item it = new Item();
            it.setTransform(t);
            array.Add(it);
        }
	}
	
    public void ResetAllItem()
    {
        for (int i = 0; i < array.Count; ++i)
        {
            Item it = (Item)array[i];
            it.Reset();
        }
    }
}
