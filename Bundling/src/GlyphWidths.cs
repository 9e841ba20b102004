// Widths of a standard sans-serif PDF font (Helvetica), in thousandths of the font size.
internal class GlyphWidths
{
	private static readonly int[] Widths = new int[]
	{
		278, 278, 355, 556, 556, 889, 667, 191, 333, 333, 389, 584, 278, 333, 278, 278,
		556, 556, 556, 556, 556, 556, 556, 556, 556, 556, 278, 278, 584, 584, 584, 556,
		1015, 667, 667, 722, 722, 667, 611, 778, 722, 278, 500, 667, 556, 833, 722, 778,
		667, 778, 722, 667, 611, 722, 667, 944, 667, 667, 611, 278, 278, 278, 469, 556,
		333, 556, 556, 500, 556, 556, 278, 556, 556, 222, 222, 500, 222, 833, 556, 556,
		556, 556, 333, 500, 278, 556, 500, 722, 500, 500, 500, 334, 260, 334, 584
	};

	private static int Width(char c)
	{
		return c >= 32 && c <= 126 ? Widths[c - 32] : 556;
	}

	public int KFGJkVgvq(char c)
	{
		return Width(c);
	}

	public int fg(char c)
	{
		return Width(c);
	}

	public int fh(char c)
	{
		return Width(c);
	}

	public int ff(char c)
	{
		return Width(c);
	}

	public int MT2r01Kll(char c)
	{
		return Width(c);
	}

	public int fi(char c)
	{
		return Width(c);
	}

	public int ROCpSlkq9(char c)
	{
		return Width(c);
	}

	public int l5gQgOStK(char c)
	{
		return Width(c);
	}

	public int Qfd4FgIuq(char c)
	{
		return Width(c);
	}

	public int N9rE4obhZ(char c)
	{
		return Width(c);
	}

	public int vGxhjreWo(char c)
	{
		return Width(c);
	}

	public int fj(char c)
	{
		return Width(c);
	}

	public int I7F04N8PX(char c)
	{
		return Width(c);
	}

	public int PnZxTy2yP(char c)
	{
		return Width(c);
	}
}
