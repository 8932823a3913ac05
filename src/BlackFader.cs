/*
 * Fades a black overlay one step per frame and ends exactly on the target. fadeIn raises alpha
 * from 0 to 1 over fadeTime seconds, and fadeOut lowers it back. Awake makes the latest instance
 * the shared one.
 */
using System;
using System.Collections;
using UnityEngine;

[Serializable]
public class BlackFader : MonoBehaviour
{
	public static BlackFader instance;

	public float fadeTime = 0.5f;

	public virtual void Awake()
	{
		instance = this;
	}

	public virtual IEnumerator fadeIn()
	{
		return fade(0, 1);
	}

	public virtual IEnumerator fadeOut()
	{
		return fade(1, 0);
	}

	private IEnumerator fade(float from, float to)
	{
		for (float t = 0; t < fadeTime; t += Time.deltaTime)
		{
			renderer.material.color = new Color(0, 0, 0, from + (to - from) * t / fadeTime);
			yield return null;
		}
		renderer.material.color = new Color(0, 0, 0, to);
	}
}
