// Stand-in for the outside component that walks a civilian along its path: here it is only a
// script that can be disabled, as nothing else of it is called, and the civilian stands still.
using UnityEngine;

public class BezierMover : MonoBehaviour {
}
