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
			ia = ObjectKind.Resources;
			WriteProcSet();
		}

		private void WriteProcSet()
		{
			ib.fc(TextDecoder.am("LwBQAHIAbwBjAFMAZQB0ACAAWwAvAFAARABGAC8AVABlAHgAdAAvAEkAbQBhAGcAZQBDAF0ADQA="));
		}

		public void WriteFonts(ElementList fonts)
		{
			ib.fc(TextDecoder.am("LwBGAG8AbgB0ACAAPAA8AA=="));
			for (int i = 0; i < fonts.Items.Count; i++)
			{
				ib.fc(TextDecoder.am("IAAvAEYA"));
				ib.fc(((FontObject)fonts.Items[i]).MT2r01Kll.ToString());
				ib.fc(TextDecoder.am("IAA="));
				ib.MT2r01Kll(((DocumentBase)fonts.Items[i]).KFGJkVgvq());
			}
			ib.fc(TextDecoder.am(""));
		}

		public void WriteImages(DocumentWriter document)
		{
			ib.fc(TextDecoder.am("LwBYAE8AYgBqAGUAYwB0ACAAPAA8AA=="));
			for (int i = 0; i < document.m7lpkxdVv.Count; i++)
			{
				ib.fc(TextDecoder.am("IAAvAEkA"));
				ib.fc(i.ToString());
				ib.fc(TextDecoder.am("IAA="));
				ib.MT2r01Kll(((DocumentBase)document.m7lpkxdVv[i]).KFGJkVgvq());
			}
			ib.fc(TextDecoder.am(""));
		}
	}
}
