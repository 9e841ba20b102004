namespace Fonts
{
	internal class FontObject : DocumentBase
	{
		public int Id;

		public int vGxhjreWo;

		public int N9rE4obhZ;

		public int Index;

		public TextBuilder Name;

		public TextBuilder BaseFont;

		public FontObject(XrefTable xref, int id, TextBuilder name, int vGxhjreWo, int N9rE4obhZ)
			: base(xref)
		{
			Id = id;
			this.vGxhjreWo = vGxhjreWo;
			this.N9rE4obhZ = N9rE4obhZ;
			Name = new TextBuilder();
			Name.Append(name);
			BaseFont = Name;
		}

		public void SetIndex(int number)
		{
			Index = number;
		}

		public void WriteDictionary()
		{
			Dictionary.Append("/Type /Font /Subtype /Type1 /BaseFont /");
			Dictionary.Append(BaseFont);
		}

		public void AddStandardEncoding()
		{
			Dictionary.Append(" /Encoding /StandardEncoding");
		}
	}
}
