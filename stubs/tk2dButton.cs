// Stand-in for 2D Toolkit's button (tk2dButton). The host clicks it; while the button is enabled and
// its object active, the click sends its message to its target object, with its int argument where
// the handler takes one.
using UnityEngine;

public class tk2dButton : MonoBehaviour
{
	public GameObject targetObject;
	public string messageName;
	public int argument;

	/// <summary>False where the button is disabled or its object inactive: nothing is sent.</summary>
	public bool Click()
	{
		if (!enabled || !gameObject.activeInHierarchy)
			return false;
		targetObject.SendMessage(messageName, argument);
		return true;
	}
}
