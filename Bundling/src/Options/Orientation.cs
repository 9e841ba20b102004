namespace SautinSoft.PdfVision
{
	internal class Orientation
	{
		private int value;

		public int Value()
		{
			return value;
		}

		public void SetPortrait()
		{
			value = 1;
		}

		public void SetLandscape()
		{
			value = -1;
		}
	}
}
