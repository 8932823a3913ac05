/*
 * Static helpers: seconds since a fixed epoch, in-place shuffles for UnityScript and built-in
 * arrays, and camera lookup by name.
 */
using System;
using Boo.Lang;
using UnityEngine;
using UnityScript.Lang;

[Serializable]
public class Utils : MonoBehaviour
{
	public static int getTimeStamp()
	{
		// The epoch is 08:00 UTC, so results run 28800 seconds below Unix time.
		DateTime time = new DateTime(1970, 1, 1, 8, 0, 0, DateTimeKind.Utc);
		return (int)(DateTime.UtcNow - time).TotalSeconds;
	}

	public static UnityScript.Lang.Array randomizeArray(UnityScript.Lang.Array arr)
	{
		for (int i = arr.length - 1; i > 0; --i)
		{
			// The integer Range excludes its max, so i + 1 lets index i also stay in place.
			int rnd = UnityEngine.Random.Range(0, i + 1);
			object tmp = arr[i];
			arr[i] = arr[rnd];
			arr[rnd] = tmp;
		}
		return arr;
	}

	public static object[] randomizeBuiltinArray(object[] arr, int seed)
	{
		// Equal seeds give equal orders, but this also resets Unity's shared random state.
		UnityEngine.Random.seed = seed;
		for (int i = arr.Length - 1; i > 0; --i)
		{
			int rnd = UnityEngine.Random.Range(0, i + 1);
			object tmp = arr[i];
			arr[i] = arr[rnd];
			arr[rnd] = tmp;
		}
		return arr;
	}

	public static Camera getCamera(string name)
	{
		Camera camera = null;
		int l = Camera.allCameras.Length;
		for (int i = 0; i < l; i++)
		{
			Camera c = Camera.allCameras[i];
			// With no break, the last camera whose name matches wins; no match returns null after
			// a warning.
			if (c.name == name)
				camera = c;
		}
		if (camera == null)
			Debug.LogWarning("_-_-_ NO CAMERA _-_-_-_");
		return camera;
	}
}
