using UnityEngine;

// A GUI item that turns, such as the steering wheel.
public class RotatableGuiItem : MonoBehaviour {
}
