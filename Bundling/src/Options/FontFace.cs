namespace SautinSoft.PdfVision
{
	internal class FontFace
	{
		private string name = "Helvetica";

		public string GetFontFace()
		{
			return name;
		}

		public void Set(string name)
		{
			this.name = name;
		}
	}
}
