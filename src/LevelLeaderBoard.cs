/*
 * Exposes one UILabel field that can be set in the Inspector; the class adds no behaviour.
 */
using UnityEngine;

public class LevelLeaderBoard : MonoBehaviour {

    public UILabel _Label;
}
