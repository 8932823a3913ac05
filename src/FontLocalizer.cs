/*
 * Builds a font named after its type, and an opaque material that is white for White and half-grey
 * for anything else.
 */
using UnityEngine;

public class FontLocalizer
{
	public static Font getFont(FontType type)
	{
		return new Font { name = type.ToString() };
	}

	public static Material getFontColor(FontType type, FontColor color)
	{
		float c = color == FontColor.White ? 1 : 0.5f;
		return new Material { color = new Color(c, c, c, 1) };
	}
}
