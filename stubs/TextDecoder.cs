// Stand-in: the code hides its own strings behind TextDecoder.am. This stand-in keeps them hidden:
// it returns its argument unchanged and decodes nothing.
internal static class TextDecoder
{
	public static string am(string text)
	{
		return text;
	}
}
