internal class ContentBuffer
{
	public TextBuilder SwojlMpPS = new TextBuilder();
}
