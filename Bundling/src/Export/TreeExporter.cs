/*
 * Builds a resources dictionary object. The constructor sets its kind and appends one fixed entry,
 * then WriteFonts and WriteImages each append one named entry per font or image, pointing at that
 * object's reference.
 */
using Fonts;
using Nodes;
using Reporting;
namespace Export
{
	internal class TreeExporter : DocumentBase
	{
		public TreeExporter(XrefTable xref)
			: base(xref)
		{
			Kind = ObjectKind.Resources;
			WriteProcSet();
		}

		private void WriteProcSet()
		{
			Dictionary.Append(TextDecoder.am("LwBQAHIAbwBjAFMAZQB0ACAAWwAvAFAARABGAC8AVABlAHgAdAAvAEkAbQBhAGcAZQBDAF0ADQA="));
		}

		public void WriteFonts(ElementList fonts)
		{
			Dictionary.Append(TextDecoder.am("LwBGAG8AbgB0ACAAPAA8AA=="));
			for (int i = 0; i < fonts.Items.Count; i++)
			{
				Dictionary.Append(TextDecoder.am("IAAvAEYA"));
				// A font is named by its own Index, which ElementList sets to its list position
				// when it is added.
				Dictionary.Append(((FontObject)fonts.Items[i]).Index.ToString());
				Dictionary.Append(TextDecoder.am("IAA="));
				Dictionary.Append(((DocumentBase)fonts.Items[i]).Reference());
			}
			Dictionary.Append(TextDecoder.am(""));
		}

		public void WriteImages(DocumentWriter document)
		{
			Dictionary.Append(TextDecoder.am("LwBYAE8AYgBqAGUAYwB0ACAAPAA8AA=="));
			for (int i = 0; i < document.Images.Count; i++)
			{
				Dictionary.Append(TextDecoder.am("IAAvAEkA"));
				// An image is named by its loop position, so reordering Images changes the names.
				Dictionary.Append(i.ToString());
				Dictionary.Append(TextDecoder.am("IAA="));
				Dictionary.Append(((DocumentBase)document.Images[i]).Reference());
			}
			Dictionary.Append(TextDecoder.am(""));
		}
	}
}
