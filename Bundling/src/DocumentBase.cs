internal class DocumentBase
{
	public TextBuilder ib;

	public ObjectKind ia;

	public int Number;

	public byte[] StreamData;

	public DocumentBase(XrefTable xref)
	{
		ib = new TextBuilder();
		xref.Add(this);
	}

	public TextBuilder KFGJkVgvq()
	{
		TextBuilder reference = new TextBuilder();
		reference.fc(Number + " 0 R");
		return reference;
	}
}
