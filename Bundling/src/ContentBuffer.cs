internal class ContentBuffer
{
	public TextBuilder Text = new TextBuilder();
}
