using SautinSoft.PdfVision;

internal class PageLayout
{
	public float PageWidth;

	public float PageHeight;

	public float MarginLeft;

	public float MarginRight;

	public float MarginTop;

	public float MarginBottom;

	public float ContentWidth;

	public float ContentHeight;

	public float ContentLeft;

	public float ContentTop;

	public int PN3QSk8ED;

	public PageLayout(CPageStyle ps)
	{
		PageWidth = 595f;
		PageHeight = 842f;
	}
}
