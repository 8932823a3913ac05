/// <summary>
/// Label colors: FontLocalizer maps White to full brightness and Grey to half.
/// </summary>
public enum FontColor
{
	White,
	Grey
}
