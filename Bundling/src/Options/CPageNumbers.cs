using Colors;

namespace SautinSoft.PdfVision
{
	internal class CPageNumbers
	{
		public string PageNumbersInTop = "";

		public string PageNumbersInBottom = "";

		public Length Margin = new Length(20f);

		public int FontSize = 12;

		public Alignment TextAligment = new Alignment();

		public RgbColor FontColor = new RgbColor();

		public FontFace FontFace = new FontFace();

		private float topWidth;

		private float bottomWidth;

		// No licence key is held and none can be set: the digits stay zero and the evaluation limit holds.
		public int[] gi()
		{
			return new int[11];
		}

		public float TopWidth()
		{
			return topWidth;
		}

		public void SetTopWidth(float width)
		{
			topWidth = width;
		}

		public float BottomWidth()
		{
			return bottomWidth;
		}

		public void SetBottomWidth(float width)
		{
			bottomWidth = width;
		}
	}
}
