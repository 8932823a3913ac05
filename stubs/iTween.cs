// Small working replacement of the iTween animation library, run as coroutines over the frames.
using System;
using System.Collections;
using UnityEngine;

public class iTween : MonoBehaviour
{
	/// <summary>
	/// Reads only x, y, time, delay and easetype, and any easetype but easeOutBounce runs linearly,
	/// whereas iTween has many more curves and arguments.
	/// </summary>
	public static void MoveFrom(GameObject target, Hashtable args)
	{
		Vector3 to = target.transform.position;
		float x = get(args, "x"), y = get(args, "y");
		bool bounce = (string)args["easetype"] == "easeOutBounce";
		target.AddComponent<iTween>().StartCoroutine(tween(args, p =>
		{
			float e = bounce ? easeOutBounce(p) : p;
			target.transform.position = to with { x = x + (to.x - x) * e, y = y + (to.y - y) * e };
		}));
	}

	public static void ShakePosition(GameObject target, Hashtable args)
	{
		Vector3 at = target.transform.position;
		target.AddComponent<iTween>().StartCoroutine(tween(args, p => target.transform.position = at with { x = at.x + get(args, "x") * (1 - p) * MathF.Sin(p * 50) }));
	}

	private static float get(Hashtable args, string key) => Convert.ToSingle(args[key]);

	private static IEnumerator tween(Hashtable args, Action<float> apply)
	{
		float time = get(args, "time");
		for (float t = -get(args, "delay"); t < time; t += Time.deltaTime)
		{
			apply(Math.Max(t, 0) / time);
			yield return null;
		}
		apply(1);
	}

	private static float easeOutBounce(float t)
	{
		if (t < 1 / 2.75f)
			return 7.5625f * t * t;
		if (t < 2 / 2.75f)
			return 7.5625f * (t -= 1.5f / 2.75f) * t + 0.75f;
		if (t < 2.5f / 2.75f)
			return 7.5625f * (t -= 2.25f / 2.75f) * t + 0.9375f;
		return 7.5625f * (t -= 2.625f / 2.75f) * t + 0.984375f;
	}
}
