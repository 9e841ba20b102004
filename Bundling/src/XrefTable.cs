using System.Collections;
using System.IO;
using System.Text;

internal class XrefTable
{
	private ArrayList objects = new ArrayList();

	public void Add(DocumentBase item)
	{
		objects.Add(item);
		item.Number = objects.Count;
	}

	public DocumentBase Find(ObjectKind kind)
	{
		foreach (DocumentBase item in objects)
		{
			if (item.Kind == kind)
			{
				return item;
			}
		}
		return null;
	}

	public void Save(string path)
	{
		using (FileStream file = new FileStream(path, FileMode.Create))
		{
			long[] offsets = new long[objects.Count + 1];
			Write(file, "%PDF-1.4\r\n");
			foreach (DocumentBase item in objects)
			{
				offsets[item.Number - 1] = file.Position;
				Write(file, item.Number + " 0 obj\r\n<< " + item.Dictionary);
				if (item.StreamData != null)
				{
					Write(file, " /Length " + item.StreamData.Length + " >>\r\nstream\r\n");
					file.Write(item.StreamData, 0, item.StreamData.Length);
					Write(file, "\r\nendstream\r\nendobj\r\n");
				}
				else
				{
					Write(file, " >>\r\nendobj\r\n");
				}
			}
			int root = objects.Count + 1;
			offsets[root - 1] = file.Position;
			Write(file, root + " 0 obj\r\n<< /Type /Catalog /Pages " + Find(ObjectKind.PageTree).Reference() + " >>\r\nendobj\r\n");
			long start = file.Position;
			Write(file, "xref\r\n0 " + (root + 1) + "\r\n0000000000 65535 f\r\n");
			foreach (long offset in offsets)
			{
				Write(file, offset.ToString("D10") + " 00000 n\r\n");
			}
			Write(file, "trailer\r\n<< /Size " + (root + 1) + " /Root " + root + " 0 R >>\r\nstartxref\r\n" + start + "\r\n%%EOF\r\n");
		}
	}

	private static void Write(Stream file, string text)
	{
		byte[] bytes = Encoding.UTF8.GetBytes(text);
		file.Write(bytes, 0, bytes.Length);
	}
}
