namespace Fonts
{
	internal class FontObject : DocumentBase
	{
		public int ce;

		public int vGxhjreWo;

		public int N9rE4obhZ;

		public int MT2r01Kll;

		public TextBuilder ROCpSlkq9;

		public TextBuilder Qfd4FgIuq;

		public FontObject(XrefTable xref, int ce, TextBuilder name, int vGxhjreWo, int N9rE4obhZ)
			: base(xref)
		{
			this.ce = ce;
			this.vGxhjreWo = vGxhjreWo;
			this.N9rE4obhZ = N9rE4obhZ;
			ROCpSlkq9 = new TextBuilder();
			ROCpSlkq9.Append(name);
			Qfd4FgIuq = ROCpSlkq9;
		}

		public void ch(int number)
		{
			MT2r01Kll = number;
		}

		public void ci()
		{
			Dictionary.Append("/Type /Font /Subtype /Type1 /BaseFont /");
			Dictionary.Append(Qfd4FgIuq);
		}

		public void l5gQgOStK()
		{
			Dictionary.Append(" /Encoding /StandardEncoding");
		}
	}
}
