using System.Text;

internal class ContentStream : DocumentBase
{
	public TextBuilder Operators = new TextBuilder();

	public ContentStream(XrefTable xref)
		: base(xref)
	{
	}

	public void WriteStream()
	{
		StreamData = Encoding.UTF8.GetBytes(Operators.ToString());
	}
}
