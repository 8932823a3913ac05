/*
 * Keeps a table from tappable objects to a handler name and a target. A tap sends that message to
 * the target. Registering an object again replaces its entry, and taps on unregistered objects do
 * nothing.
 */
using System.Collections.Generic;
using UnityEngine;

public class InteractionUtils
{
	private static Dictionary<GameObject, (string handler, GameObject target)> objects = new();

	public static void addObject(GameObject obj, string handler, GameObject target)
	{
		objects[obj] = (handler, target);
	}

	public static void removeObject(GameObject obj)
	{
		objects.Remove(obj);
	}

	// Called by the engine's touch input.
	public static void objectTapped(GameObject obj)
	{
		if (objects.TryGetValue(obj, out var registered))
			registered.target.SendMessage(registered.handler);
	}
}
