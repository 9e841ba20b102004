/*
 * Renders HTML, from a URL or a markup string, in an off-screen WinForms WebBrowser and captures
 * it as a bitmap. Render loads the page and pumps messages with Application.DoEvents until a
 * capture sets IsRendered or HtmlTimeOut seconds pass. The capture runs in the DocumentCompleted
 * handler or, for written markup, by polling. RenderForScripts only loads and waits, and
 * RenderToBitmap then captures whatever the browser shows. Render always disposes the browser and
 * a successful RenderToBitmap does too, so the browser serves a single load.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using SautinSoft.PdfVision;
using System.Drawing.Drawing2D;
namespace HtmlRendering
{
	internal class HtmlImageRenderer
	{
		private WebBrowser browser;

		public Image RenderedImage;

		public bool IsRendered;

		/// <summary>
		/// Starts true and is cleared by a capture when the body's scroll width equals the
		/// requested width.
		/// </summary>
		public bool AutoWidth;

		private string sourceUrl;

		/// <summary>
		/// Starts as the requested height and is replaced by the measured body height during a
		/// capture.
		/// </summary>
		private int pageHeight;

		private int pageWidth;

		private string sourceHtml;

		internal CImageStyle imageStyle;

		public HtmlImageRenderer(string html, string url, int width, int height, CImageStyle imageStyle)
		{
			pageHeight = height;
			pageWidth = width;
			sourceUrl = url;
			sourceHtml = html;
			browser = new WebBrowser();
			this.imageStyle = imageStyle;
			RenderedImage = null;
			IsRendered = false;
			AutoWidth = true;
			browser.ScriptErrorsSuppressed = true;
			browser.ScrollBarsEnabled = true;
			browser.Size = new Size(pageWidth, pageHeight);
		}

		/// <summary>
		/// Ignores events raised before ReadyState is Complete and any raised after an image
		/// exists, so only the first complete load is captured.
		/// </summary>
		private void OnDocumentCompleted(object sender, WebBrowserDocumentCompletedEventArgs e)
		{
			int imageHeight = pageHeight;
			int imageWidth = pageWidth;
			WebBrowser webBrowser = (WebBrowser)sender;
			if (webBrowser.ReadyState != WebBrowserReadyState.Complete)
			{
				return;
			}
			if (RenderedImage != null)
			{
				return;
			}
			// The measured body height replaces the requested height unless it is zero. For
			// example, requested 800 with a body of 2400 gives a 2400-high capture, while a body
			// of 0 keeps 800.
			pageHeight = webBrowser.Document.Body.ScrollRectangle.Height;
			if (pageHeight == 0)
			{
				pageHeight = imageHeight;
			}
			else
			{
				imageHeight = pageHeight;
			}
			Rectangle scrollRectangle = webBrowser.Document.Body.ScrollRectangle;
			if (scrollRectangle.Width == pageWidth)
			{
				AutoWidth = false;
			}
			pageWidth = imageWidth;
			// Resizing to the full height lets DrawToBitmap see the whole page. The height is then
			// measured again and the browser grows once more if the content got taller.
			webBrowser.Size = new Size(pageWidth, pageHeight);
			webBrowser.ScrollBarsEnabled = true;
			imageHeight = webBrowser.Document.Body.ScrollRectangle.Height;
			if (imageHeight > pageHeight)
			{
				pageHeight = imageHeight;
				webBrowser.Size = new Size(pageWidth, pageHeight);
			}
			else if (imageHeight == 0)
			{
				imageHeight = pageHeight;
			}
			Bitmap bitmap = new Bitmap(pageWidth, pageHeight);
			Rectangle rectangle = new Rectangle(0, 0, pageWidth, pageHeight);
			webBrowser.DrawToBitmap(bitmap, rectangle);
			// The browser-size drawing is copied into an imageWidth by imageHeight bitmap of the
			// same pixel format. If the re-measured height is smaller but not zero, the drawing is
			// squeezed to it.
			RenderedImage = new Bitmap(imageWidth, imageHeight, bitmap.PixelFormat);
			Graphics graphics = Graphics.FromImage(RenderedImage);
			graphics.CompositingQuality = CompositingQuality.HighSpeed;
			graphics.SmoothingMode = SmoothingMode.HighSpeed;
			graphics.InterpolationMode = InterpolationMode.HighQualityBilinear;
			Rectangle targetRectangle = new Rectangle(0, 0, imageWidth, imageHeight);
			graphics.DrawImage(bitmap, targetRectangle);
			graphics.Dispose();
			bitmap.Dispose();
			IsRendered = true;
		}

		/// <summary>
		/// Does the same capture as the event handler, but without the ReadyState check and without
		/// re-measuring after the resize, so it can run while written markup is still Interactive.
		/// </summary>
		private void CaptureDocument(WebBrowser webBrowser)
		{
			int imageHeight = pageHeight;
			int imageWidth = pageWidth;
			if (RenderedImage != null)
			{
				return;
			}
			pageHeight = webBrowser.Document.Body.ScrollRectangle.Height;
			if (pageHeight == 0)
			{
				pageHeight = imageHeight;
			}
			else
			{
				imageHeight = pageHeight;
			}
			if (webBrowser.Document.Body.ScrollRectangle.Width == pageWidth)
			{
				AutoWidth = false;
			}
			pageWidth = imageWidth;
			webBrowser.Size = new Size(pageWidth, pageHeight);
			webBrowser.ScrollBarsEnabled = true;
			Bitmap bitmap = new Bitmap(pageWidth, pageHeight);
			Rectangle rectangle = new Rectangle(0, 0, pageWidth, pageHeight);
			webBrowser.DrawToBitmap(bitmap, rectangle);
			RenderedImage = new Bitmap(imageWidth, imageHeight, bitmap.PixelFormat);
			Graphics graphics = Graphics.FromImage(RenderedImage);
			graphics.CompositingQuality = CompositingQuality.HighSpeed;
			graphics.SmoothingMode = SmoothingMode.HighSpeed;
			graphics.InterpolationMode = InterpolationMode.HighQualityBilinear;
			Rectangle targetRectangle = new Rectangle(0, 0, imageWidth, imageHeight);
			graphics.DrawImage(bitmap, targetRectangle);
			graphics.Dispose();
			bitmap.Dispose();
			IsRendered = true;
		}

		public void Render()
		{
			bool documentWritten = false;
			// An empty URL means sourceHtml is used. Assigning empty DocumentText gives the
			// browser a Document that Write can fill.
			if (sourceUrl != "")
			{
				browser.Navigate(sourceUrl);
			}
			else
			{
				browser.DocumentText = "";
				browser.Document.Write(sourceHtml);
				documentWritten = true;
			}
			browser.DocumentCompleted += OnDocumentCompleted;
			DateTime start = DateTime.Now;
			while (browser.ReadyState != WebBrowserReadyState.Complete)
			{
				Application.DoEvents();
				TimeSpan elapsed = DateTime.Now - start;
				// Only whole minutes and seconds count, so with HtmlTimeOut 5 the loop stops at
				// the first check after 5.0 seconds have passed.
				if (elapsed.Minutes * 60 + elapsed.Seconds >= imageStyle.HtmlTimeOut)
				{
					break;
				}
				// For written markup, a capture is tried on each pass once the document is
				// Interactive or Complete, without waiting for the event.
				if (documentWritten && (browser.ReadyState == WebBrowserReadyState.Interactive || browser.ReadyState == WebBrowserReadyState.Complete))
				{
					CaptureDocument(browser);
				}
				if (IsRendered)
				{
					break;
				}
			}
			// This runs on timeout too, in which case RenderedImage may still be null and
			// IsRendered false.
			browser.Dispose();
			browser = null;
		}

		/// <summary>
		/// Captures no image and keeps the browser for RenderToBitmap. After ReadyState first
		/// becomes Complete, it pumps messages for HtmlTimeOutForScripts more seconds so scripts
		/// can run, all capped by HtmlTimeOut.
		/// </summary>
		public void RenderForScripts()
		{
			bool loaded = false;
			float scriptTimeOut = imageStyle.HtmlTimeOutForScripts;
			float scriptElapsed = 0f;
			if (sourceUrl != "")
			{
				browser.Navigate(sourceUrl);
				DateTime start = DateTime.Now;
				DateTime loadedAt = DateTime.Now;
				while (true)
				{
					Application.DoEvents();
					TimeSpan elapsed = DateTime.Now - start;
					TimeSpan sinceLoaded = DateTime.Now - loadedAt;
					if (elapsed.Minutes * 60 + elapsed.Seconds >= imageStyle.HtmlTimeOut)
					{
						break;
					}
					if (!loaded && browser.ReadyState == WebBrowserReadyState.Complete)
					{
						loadedAt = DateTime.Now;
						loaded = true;
						continue;
					}
					if (!loaded)
					{
						continue;
					}
					// Unlike the load timeout, this counts milliseconds. For example, 1 min 2 s
					// 500 ms gives 62.5, and the wait ends once that exceeds the script timeout.
					scriptElapsed = (float)(sinceLoaded.Minutes * 60.0 + sinceLoaded.Seconds + sinceLoaded.Milliseconds / 1000f);
					if (!(scriptElapsed > scriptTimeOut))
					{
						continue;
					}
					break;
				}
				return;
			}
			// Runs the same wait as the URL branch, applied to markup written into an empty
			// document.
			browser.DocumentText = "";
			browser.Document.Write(sourceHtml);
			DateTime writeStart = DateTime.Now;
			DateTime writeLoadedAt = DateTime.Now;
			while (true)
			{
				Application.DoEvents();
				TimeSpan elapsed = DateTime.Now - writeStart;
				TimeSpan sinceLoaded = DateTime.Now - writeLoadedAt;
				if (elapsed.Minutes * 60 + elapsed.Seconds >= imageStyle.HtmlTimeOut)
				{
					break;
				}
				if (!loaded && browser.ReadyState == WebBrowserReadyState.Complete)
				{
					writeLoadedAt = DateTime.Now;
					loaded = true;
					continue;
				}
				if (!loaded)
				{
					continue;
				}
				scriptElapsed = (float)(sinceLoaded.Minutes * 60.0 + sinceLoaded.Seconds + sinceLoaded.Milliseconds / 1000f);
				if (!(scriptElapsed > scriptTimeOut))
				{
					continue;
				}
				break;
			}
		}

		/// <summary>
		/// fallbackHeight is used only when the body reports zero height; otherwise the measured
		/// height sizes both the capture and the result, which is always targetWidth wide.
		/// </summary>
		public Bitmap RenderToBitmap(int fallbackHeight, int targetWidth)
		{
			Bitmap bitmap = null;
			try
			{
				pageHeight = browser.Document.Body.ScrollRectangle.Height;
				if (pageHeight == 0)
				{
					pageHeight = fallbackHeight;
				}
				else
				{
					fallbackHeight = pageHeight;
				}
				pageWidth = targetWidth;
				browser.Size = new Size(pageWidth, pageHeight);
				browser.ScrollBarsEnabled = true;
				bitmap = new Bitmap(pageWidth, pageHeight);
				Rectangle rectangle = new Rectangle(0, 0, pageWidth, pageHeight);
				browser.DrawToBitmap(bitmap, rectangle);
				Bitmap scaledImage = new Bitmap(targetWidth, fallbackHeight, bitmap.PixelFormat);
				Graphics graphics = Graphics.FromImage(scaledImage);
				graphics.CompositingQuality = CompositingQuality.HighSpeed;
				graphics.SmoothingMode = SmoothingMode.HighSpeed;
				graphics.InterpolationMode = InterpolationMode.HighQualityBilinear;
				Rectangle targetRectangle = new Rectangle(0, 0, targetWidth, fallbackHeight);
				graphics.DrawImage(bitmap, targetRectangle);
				graphics.Dispose();
				// The finally runs after scaledImage is chosen as the return value, so the
				// intermediate bitmap and the browser are released while the caller gets the
				// scaled copy.
				try
				{
					return scaledImage;
				}
				finally
				{
					bitmap.Dispose();
					browser.Dispose();
					browser = null;
				}
			}
			catch
			{
				// A failure while measuring, drawing or scaling releases the drawn bitmap and
				// yields null.
				bitmap?.Dispose();
			}
			return null;
		}
	}
}
