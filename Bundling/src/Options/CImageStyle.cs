namespace SautinSoft.PdfVision
{
	internal class CImageStyle
	{
		public int HtmlTimeOut = 30;

		public float HtmlTimeOutForScripts = 0f;
	}
}
