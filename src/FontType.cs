/// <summary>
/// The only font kind, whose name becomes the built font's name.
/// </summary>
public enum FontType
{
	Special
}
