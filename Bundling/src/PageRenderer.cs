using System;
using System.Collections;
using System.Drawing;
using System.Globalization;
using SautinSoft.PdfVision;

internal class PageRenderer : DocumentBase
{
	public ContentStream Contents;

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

	public void CreateContents(XrefTable xref)
	{
		Contents = new ContentStream(xref);
	}

	public void WriteDictionary(XrefTable xref)
	{
		Dictionary.Append("/Type /Page /Parent ");
		Dictionary.Append(xref.Find(ObjectKind.PageTree).Reference());
		Dictionary.Append(" /Resources ");
		Dictionary.Append(xref.Find(ObjectKind.Resources).Reference());
		Dictionary.Append(" /Contents ");
		Dictionary.Append(Contents.Reference());
	}

	public int DrawItem(XrefTable xref, ContentBuffer page, int offset, CImageStyle imageStyle, CPageStyle pageStyle, CPageNumbers pageNumbers)
	{
		buffer = page;
		int index = layout.PN3QSk8ED + offset;
		if (index >= items.Count)
		{
			return 2;
		}
		Image image = (Image)items[index];
		resources.Images.Add(new ImageObject(xref, image));
		float scale = Math.Min(1f, Math.Min(layout.ContentWidth / image.Width, layout.ContentHeight / image.Height));
		float width = image.Width * scale;
		float height = image.Height * scale;
		Contents.Operators.Append("q " + Format(width) + " 0 0 " + Format(height) + " " + Format(layout.ContentLeft) + " " + Format(layout.ContentTop - height) + " cm /I" + (resources.Images.Count - 1) + " Do Q\r\n");
		return index == items.Count - 1 ? 2 : 0;
	}

	public void WriteMediaBox(float width, float height)
	{
		Dictionary.Append(" /MediaBox [0 0 " + Format(width) + " " + Format(height) + "]");
	}

	public void Finish(XrefTable xref)
	{
		Contents.Operators.Append(buffer.Text);
		Dictionary.Append(" /Annots [");
		foreach (ContentStyleEntry entry in context.PendingLinks)
		{
			Reporting.DocumentWriter link = new Reporting.DocumentWriter(xref, context);
			link.WriteRectangle(entry.X, entry.Y, entry.X + entry.Width, entry.Y - entry.Height);
			link.WriteUriAction(entry.Target);
			Dictionary.Append(" ");
			Dictionary.Append(link.Reference());
		}
		Dictionary.Append("]");
		context.PendingLinks.Clear();
	}

	private static string Format(float value)
	{
		return value.ToString("0.###", CultureInfo.InvariantCulture);
	}
}
