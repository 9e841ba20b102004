using System.Collections;
using System.Globalization;
namespace Reporting
{
	internal class DocumentWriter : DocumentBase
	{
		public ArrayList m7lpkxdVv = new ArrayList();

		public DocumentWriter(XrefTable xref, RenderContext tf) : base(xref)
		{
			WriteHeader();
		}

		private void WriteHeader()
		{
			ib.fc(TextDecoder.am(""));
			ib.fc(TextDecoder.am(""));
		}

		public void WriteRectangle(float x1, float y1, float x2, float y2)
		{
			ib.fc(TextDecoder.am("LwBSAGUAYwB0ACAAWwAgAA=="));
			ib.fc(x1.ToString(TextDecoder.am("IwAuADAAMAA="), new CultureInfo("")));
			ib.fc(TextDecoder.am("IAA="));
			ib.fc(y1.ToString(TextDecoder.am("IwAuADAAMAA="), new CultureInfo("")));
			ib.fc(TextDecoder.am("IAA="));
			ib.fc(x2.ToString(TextDecoder.am("IwAuADAAMAA="), new CultureInfo("")));
			ib.fc(TextDecoder.am("IAA="));
			ib.fc(y2.ToString(TextDecoder.am("IwAuADAAMAA="), new CultureInfo("")));
			ib.fc(TextDecoder.am("IABdACAADQA="));
			ib.fc(TextDecoder.am("LwBDACAAWwAgADAAIAAwACAAMAAgAF0ADQA="));
			ib.fc(TextDecoder.am("LwBCAG8AcgBkAGUAcgAgAFsAIAAwACAAMAAgADAAIABdAA0A"));
		}

		public void WriteUriAction(TextBuilder uri)
		{
			ib.fc(TextDecoder.am("LwBBACAAPAA8ACAALwBVAFIASQAgACgA"));
			ib.MT2r01Kll(uri);
			ib.fc(TextDecoder.am("KQAgAC8AUwAgAC8AVQBSAEkAIAA+AD4ADQA="));
			ib.fc(TextDecoder.am(""));
		}
	}
}
