internal class DocumentBase
{
	public TextBuilder Dictionary;

	public ObjectKind Kind;

	public int Number;

	public byte[] StreamData;

	public DocumentBase(XrefTable xref)
	{
		Dictionary = new TextBuilder();
		xref.Add(this);
	}

	public TextBuilder Reference()
	{
		TextBuilder reference = new TextBuilder();
		reference.Append(Number + " 0 R");
		return reference;
	}
}
