// Stand-in for Drivetrain, the vehicle-physics component that ChangeGear holds a field of; no script calls
// a member of it.
using UnityEngine;

public class Drivetrain : MonoBehaviour { }
