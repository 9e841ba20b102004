namespace SautinSoft.PdfVision
{
	internal class Length
	{
		public float ValuePx;

		public Length(float valuePx)
		{
			ValuePx = valuePx;
		}
	}
}
