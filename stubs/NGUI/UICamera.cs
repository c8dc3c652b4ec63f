// Stand-in for NGUI's UICamera: the hovered object (none unless set) and the event layer mask.
using UnityEngine;

public class UICamera : MonoBehaviour
{
	public static GameObject hoveredObject;
	public LayerMask eventReceiverMask = -1;
}
