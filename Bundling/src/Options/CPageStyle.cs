namespace SautinSoft.PdfVision
{
	internal class CPageStyle
	{
		public Length PageMarginLeft = new Length(0f);

		public Length PageMarginRight = new Length(0f);

		public Length PageMarginTop = new Length(0f);

		public Length PageMarginBottom = new Length(0f);

		public PaperSize PageSize = new PaperSize();

		public Orientation PageOrientation = new Orientation();
	}
}
