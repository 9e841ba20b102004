/*
 * Holds one color as three integer channels, zero by default, with no range enforced.
 */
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

		public RgbColor(int red, int green, int blue)
		{
			Red = red;
			Green = green;
			Blue = blue;
		}
	}
}
