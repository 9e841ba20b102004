using System;
using System.Collections;
using System.Drawing;
using System.Globalization;
using SautinSoft.PdfVision;

internal class PageRenderer : DocumentBase
{
	public ContentStream yxXBU330b;

	private ArrayList items;

	private PageLayout layout;

	private RenderContext context;

	private Reporting.DocumentWriter resources;

	private ContentBuffer buffer;

	public PageRenderer(XrefTable xref, ArrayList items, PageLayout layout, RenderContext context, Nodes.ElementList fonts, ImageStyleSet styles, Reporting.DocumentWriter resources)
		: base(xref)
	{
		this.items = items;
		this.layout = layout;
		this.context = context;
		this.resources = resources;
	}

	public void VAEGulH9R(XrefTable xref)
	{
		yxXBU330b = new ContentStream(xref);
	}

	public void rwayWMQXL(XrefTable xref)
	{
		Dictionary.Append("/Type /Page /Parent ");
		Dictionary.Append(xref.Find(ObjectKind.PageTree).Reference());
		Dictionary.Append(" /Resources ");
		Dictionary.Append(xref.Find(ObjectKind.Resources).Reference());
		Dictionary.Append(" /Contents ");
		Dictionary.Append(yxXBU330b.Reference());
	}

	public int PN3QSk8ED(XrefTable xref, ContentBuffer page, int offset, CImageStyle imageStyle, CPageStyle pageStyle, CPageNumbers pageNumbers)
	{
		buffer = page;
		int index = layout.PN3QSk8ED + offset;
		if (index >= items.Count)
		{
			return 2;
		}
		Image image = (Image)items[index];
		resources.m7lpkxdVv.Add(new ImageObject(xref, image));
		float scale = Math.Min(1f, Math.Min(layout.jg / image.Width, layout.WLj5MVQCQ / image.Height));
		float width = image.Width * scale;
		float height = image.Height * scale;
		yxXBU330b.grnekso8h.Append("q " + Format(width) + " 0 0 " + Format(height) + " " + Format(layout.o9uJjwGHV) + " " + Format(layout.VAEGulH9R - height) + " cm /I" + (resources.m7lpkxdVv.Count - 1) + " Do Q\r\n");
		return index == items.Count - 1 ? 2 : 0;
	}

	public void o9uJjwGHV(float width, float height)
	{
		Dictionary.Append(" /MediaBox [0 0 " + Format(width) + " " + Format(height) + "]");
	}

	public void dm(XrefTable xref)
	{
		yxXBU330b.grnekso8h.Append(buffer.SwojlMpPS);
		Dictionary.Append(" /Annots [");
		foreach (ContentStyleEntry entry in context.eg)
		{
			Reporting.DocumentWriter link = new Reporting.DocumentWriter(xref, context);
			link.WriteRectangle(entry.grnekso8h, entry.VAEGulH9R, entry.grnekso8h + entry.o9uJjwGHV, entry.VAEGulH9R - entry.PN3QSk8ED);
			link.WriteUriAction(entry.rwayWMQXL);
			Dictionary.Append(" ");
			Dictionary.Append(link.Reference());
		}
		Dictionary.Append("]");
		context.eg.Clear();
	}

	private static string Format(float value)
	{
		return value.ToString("0.###", CultureInfo.InvariantCulture);
	}
}
