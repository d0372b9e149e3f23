// Stand-in for 2D Toolkit's tk2dButton: released on the button while it and its collider are enabled, it sends
// its message to its target object.
using UnityEngine;

[RequireComponent(typeof(BoxCollider))]
public class tk2dButton : MonoBehaviour
{
	public GameObject targetObject;
	public string messageName;

	void OnMouseUp()
	{
		if (enabled && GetComponent<BoxCollider>().enabled) targetObject.SendMessage(messageName);
	}
}
