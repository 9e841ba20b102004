namespace SautinSoft.PdfVision
{
	internal class Alignment
	{
		private int value = 1;

		public int Value()
		{
			return value;
		}

		public void SetLeft()
		{
			value = 1;
		}

		public void SetCenter()
		{
			value = 2;
		}

		public void SetRight()
		{
			value = 3;
		}
	}
}
