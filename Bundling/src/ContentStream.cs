using System.Text;

internal class ContentStream : DocumentBase
{
	public TextBuilder grnekso8h = new TextBuilder();

	public ContentStream(XrefTable xref)
		: base(xref)
	{
	}

	public void rwayWMQXL()
	{
		StreamData = Encoding.UTF8.GetBytes(grnekso8h.ToString());
	}
}
