using System.Windows.Forms;
namespace Colors
{
	internal class RgbColor
	{
		public int Red;

		public int Green;

		public int Blue;

		public RgbColor()
		{
			Red = 0;
			Green = 0;
			Blue = 0;
		}

		public RgbColor(int cr, int cg, int cb)
		{
			Red = cr;
			Green = cg;
			Blue = cb;
		}
	}
}
