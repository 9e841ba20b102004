namespace SautinSoft.PdfVision
{
	internal class Alignment
	{
		private int value = 1;

		public int gt()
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
