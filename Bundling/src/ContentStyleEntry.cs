internal class ContentStyleEntry
{
	public TextBuilder Target;

	public float X;

	public float Y;

	public float Width;

	public float Height;

	public int Kind;

	public ContentStyleEntry()
	{
		Target = new TextBuilder();
	}

	public ContentStyleEntry(TextBuilder target, float x, float y, float width, float height, int kind)
	{
		Target = target;
		X = x;
		Y = y;
		Width = width;
		Height = height;
		Kind = kind;
	}
}
