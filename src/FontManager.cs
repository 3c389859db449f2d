using TMPro;

/// <summary>
/// The font for localised texts. Only English is shipped, and it keeps each text's own font, so
/// there is none to hand out.
/// </summary>
public static class FontManager
{
	public static TMP_FontAsset Font()
	{
		return null;
	}
}
