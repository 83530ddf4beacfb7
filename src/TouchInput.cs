using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// Turns each touch and the left mouse button into the messages the buttons and InputReceivers wait
/// for, sent to the object whose collider is under the pointer.
/// </summary>
public class TouchInput : MonoBehaviour
{
	// Control buttons drive their side's InputReceiver; p is the field player and g the goalkeeper.
	private static string[] controls = { "Button1", "Button1p", "Button1g", "Button2", "Button2p", "Button2g" };

	private static string[] keys = { "Key", "KeyP", "KeyG", "Key", "KeyP", "KeyG" };

	// The object each pointer went down on, by finger; the mouse is -1.
	private Dictionary<int, GameObject> pressed = new Dictionary<int, GameObject>();

	private void Update()
	{
		for (int i = 0; i < Input.touchCount; i++)
		{
			Touch touch = Input.GetTouch(i);
			if (touch.phase == TouchPhase.Began)
			{
				press(touch.fingerId, touch.position);
			}
			else if (touch.phase == TouchPhase.Ended || touch.phase == TouchPhase.Canceled)
			{
				release(touch.fingerId, touch.position);
			}
		}
		if (Input.GetMouseButtonDown(0))
		{
			press(-1, Input.mousePosition);
		}
		if (Input.GetMouseButtonUp(0))
		{
			release(-1, Input.mousePosition);
		}
	}

	private GameObject under(Vector2 screenPoint)
	{
		Collider2D col = Physics2D.OverlapPoint(Camera.main.ScreenToWorldPoint(screenPoint));
		if (col == null)
		{
			return null;
		}
		return col.gameObject;
	}

	/// <summary>
	/// Sends press or release plus the button's key to its side's InputReceiver; false if the
	/// object is no control button.
	/// </summary>
	private bool control(GameObject target, string message)
	{
		int index = System.Array.IndexOf(controls, target.name);
		if (index < 0)
		{
			return false;
		}
		GameObject.Find(index < 3 ? "P1InputReceiver" : "P2InputReceiver").SendMessage(message + keys[index], SendMessageOptions.DontRequireReceiver);
		return true;
	}

	private void press(int pointer, Vector2 screenPoint)
	{
		GameObject target = under(screenPoint);
		if (target != null)
		{
			pressed[pointer] = target;
			if (!control(target, "press"))
			{
				target.SendMessage("pressKey", SendMessageOptions.DontRequireReceiver);
			}
		}
	}

	// upKey goes to the object the pointer went down on, and clickKey too if it is still over it.
	private void release(int pointer, Vector2 screenPoint)
	{
		GameObject target;
		if (!pressed.TryGetValue(pointer, out target))
		{
			return;
		}
		pressed.Remove(pointer);
		if (!control(target, "release"))
		{
			target.SendMessage("upKey", SendMessageOptions.DontRequireReceiver);
			if (under(screenPoint) == target)
			{
				target.SendMessage("clickKey", SendMessageOptions.DontRequireReceiver);
			}
		}
	}
}
