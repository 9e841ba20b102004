using System;
using System.Collections;
using System.Drawing;
using PageNumbering;
using SautinSoft.PdfVision;

namespace Convertimagetopdf
{
	internal static class Program
	{
		private const string Usage = "Usage: Convertimagetopdf [options] <output.pdf> <input>...";

		[STAThread]
		public static int Main(string[] args)
		{
			CPageStyle pageStyle = new CPageStyle();
			CImageStyle imageStyle = new CImageStyle();
			CPageNumbers pageNumbers = new CPageNumbers();
			string trace = "";
			int first = 0;
			if (args.Length - first < 2)
			{
				Console.Error.WriteLine(Usage);
				Console.Error.WriteLine("Help: " + Properties.Settings.Default.HelpUrl);
				return 1;
			}
			ArrayList images = new ArrayList();
			for (int i = first + 1; i < args.Length; i++)
			{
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
	}
}
