/*
 * Declares a component with no fields or callbacks, so attaching it changes nothing at runtime.
 */
using UnityEngine;

public class CameraBehavior : MonoBehaviour {
}
