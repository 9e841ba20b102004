using SautinSoft.PdfVision;

internal class PageLayout
{
	public float ENU3L0Eyd;

	public float jf;

	public float I6Q8Jjf12;

	public float je;

	public float m7lpkxdVv;

	public float uHRfqFNKK;

	public float jg;

	public float WLj5MVQCQ;

	public float o9uJjwGHV;

	public float VAEGulH9R;

	public int PN3QSk8ED;

	public PageLayout(CPageStyle ps)
	{
		ENU3L0Eyd = 595f;
		jf = 842f;
	}
}
