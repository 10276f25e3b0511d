using UnityEngine;

// The garage menu; the vehicle scripts look it up by type.
public class CustomizeMenu : MonoBehaviour {
}
