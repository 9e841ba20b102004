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
			Left = 0f;
			Bottom = 0f;
			Bottom = 0f;
			Shadow = 10000;
		}

		public BoxMetrics(int index, int shad, float bx, float ex, float by, float ey, int posCl)
		{
			Index = index;
			Left = bx;
			Right = ex;
			Top = by;
			Bottom = ey;
			Position = posCl;
			Shadow = shad;
		}
	}
}
