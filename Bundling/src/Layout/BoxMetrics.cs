/*
 * Holds a box's four edges as floats plus integer index, position and shadow values. The
 * parameterless form zeroes everything except Shadow, which defaults to 10000.
 */
namespace Layout
{
	internal class BoxMetrics
	{
		public int Index;

		public float Left;

		public float Right;

		public float Top;

		public float Bottom;

		public int Position;

		public int Shadow;

		public BoxMetrics()
		{
			Index = (Position = 0);
			Left = 0f;
			Right = 0f;
			Top = 0f;
			Bottom = 0f;
			Shadow = 10000;
		}

		public BoxMetrics(int index, int shadow, float left, float right, float top, float bottom, int position)
		{
			Index = index;
			Left = left;
			Right = right;
			Top = top;
			Bottom = bottom;
			Position = position;
			Shadow = shadow;
		}
	}
}
