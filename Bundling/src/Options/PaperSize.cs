namespace SautinSoft.PdfVision
{
	internal class PaperSize
	{
		private float width = -1f;

		private float height = -1f;

		public float Width()
		{
			return width;
		}

		public float Height()
		{
			return height;
		}

		public void Set(float width, float height)
		{
			this.width = width;
			this.height = height;
		}
	}
}
