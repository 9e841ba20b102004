using System;
using System.Collections;
using System.Drawing;
using System.Globalization;
using System.IO;
using Colors;
using HtmlRendering;
using PageNumbering;
using SautinSoft.PdfVision;

namespace Convertimagetopdf
{
	internal static class Program
	{
		private const string UsageText = "Usage: Convertimagetopdf [options] <output.pdf> <input>...\n"
			+ "Options: -top TEXT, -bottom TEXT, -align left|center|right, -font NAME, -fontsize N, -color R,G,B,\n"
			+ "  -numbersmargin N, -size W,H, -portrait, -landscape, -margins L,T,R,B, -trace FILE,\n"
			+ "  -timeout S, -scripts S";

		[STAThread]
		public static int Main(string[] args)
		{
			CPageStyle pageStyle = new CPageStyle();
			CImageStyle imageStyle = new CImageStyle();
			CPageNumbers pageNumbers = new CPageNumbers();
			string trace = "";
			int first = 0;
			try
			{
				for (; first < args.Length && args[first].StartsWith("-"); first++)
				{
					if (args[first] == "-portrait")
					{
						pageStyle.PageOrientation.SetPortrait();
						continue;
					}
					if (args[first] == "-landscape")
					{
						pageStyle.PageOrientation.SetLandscape();
						continue;
					}
					string value = args[first + 1];
					switch (args[first++])
					{
						case "-top":
							pageNumbers.PageNumbersInTop = value;
							break;
						case "-bottom":
							pageNumbers.PageNumbersInBottom = value;
							break;
						case "-align":
							if (value == "left")
							{
								pageNumbers.TextAligment.SetLeft();
							}
							else if (value == "center")
							{
								pageNumbers.TextAligment.SetCenter();
							}
							else if (value == "right")
							{
								pageNumbers.TextAligment.SetRight();
							}
							else
							{
								throw new FormatException();
							}
							break;
						case "-font":
							pageNumbers.FontFace.Set(value);
							break;
						case "-fontsize":
							pageNumbers.FontSize = int.Parse(value, CultureInfo.InvariantCulture);
							break;
						case "-color":
							string[] color = Parts(value, 3);
							pageNumbers.FontColor = new RgbColor(int.Parse(color[0], CultureInfo.InvariantCulture), int.Parse(color[1], CultureInfo.InvariantCulture), int.Parse(color[2], CultureInfo.InvariantCulture));
							break;
						case "-numbersmargin":
							pageNumbers.Margin.ValuePx = Number(value);
							break;
						case "-size":
							string[] size = Parts(value, 2);
							pageStyle.PageSize.Set(Number(size[0]), Number(size[1]));
							break;
						case "-margins":
							string[] margins = Parts(value, 4);
							pageStyle.PageMarginLeft.ValuePx = Number(margins[0]);
							pageStyle.PageMarginTop.ValuePx = Number(margins[1]);
							pageStyle.PageMarginRight.ValuePx = Number(margins[2]);
							pageStyle.PageMarginBottom.ValuePx = Number(margins[3]);
							break;
						case "-trace":
							trace = value;
							break;
						case "-timeout":
							imageStyle.HtmlTimeOut = int.Parse(value, CultureInfo.InvariantCulture);
							break;
						case "-scripts":
							imageStyle.HtmlTimeOutForScripts = Number(value);
							break;
						default:
							throw new FormatException();
					}
				}
			}
			catch (Exception)
			{
				return Usage();
			}
			if (args.Length - first < 2)
			{
				return Usage();
			}
			ArrayList images = new ArrayList();
			for (int i = first + 1; i < args.Length; i++)
			{
				bool address = args[i].StartsWith("http://") || args[i].StartsWith("https://");
				if (address || args[i].EndsWith(".htm", StringComparison.OrdinalIgnoreCase) || args[i].EndsWith(".html", StringComparison.OrdinalIgnoreCase))
				{
					Image page = RenderHtml(args[i], address, imageStyle);
					if (page == null)
					{
						Console.Error.WriteLine("Cannot render " + args[i]);
						return 3;
					}
					images.Add(page);
					continue;
				}
				try
				{
					images.Add(Image.FromFile(args[i]));
				}
				catch (Exception)
				{
					Console.Error.WriteLine("Cannot open " + args[i]);
					return 1;
				}
			}
			XrefTable xref = new XrefTable();
			PageNumberRenderer renderer = new PageNumberRenderer(xref, pageStyle, trace);
			renderer.RenderDocument(xref, images, imageStyle, pageStyle, pageNumbers);
			renderer.ApplyPageNumbers(pageNumbers);
			renderer.LogPageCount();
			try
			{
				xref.Save(args[first]);
			}
			catch (Exception e)
			{
				Console.Error.WriteLine("Cannot write " + args[first] + ": " + e.Message);
				return 2;
			}
			return 0;
		}

		private static int Usage()
		{
			Console.Error.WriteLine(UsageText);
			Console.Error.WriteLine("Help: " + Properties.Settings.Default.HelpUrl);
			return 1;
		}

		private static Image RenderHtml(string input, bool address, CImageStyle imageStyle)
		{
			try
			{
				HtmlImageRenderer renderer = new HtmlImageRenderer(address ? "" : File.ReadAllText(input), address ? input : "", 1024, 768, imageStyle);
				if (imageStyle.HtmlTimeOutForScripts == 0f)
				{
					renderer.Render();
					return renderer.RenderedImage;
				}
				renderer.RenderForScripts();
				return renderer.RenderToBitmap(768, 1024);
			}
			catch (Exception)
			{
				return null;
			}
		}

		private static string[] Parts(string value, int count)
		{
			string[] parts = value.Split(',');
			if (parts.Length != count)
			{
				throw new FormatException();
			}
			return parts;
		}

		private static float Number(string value)
		{
			return float.Parse(value, NumberStyles.Float, CultureInfo.InvariantCulture);
		}
	}
}
