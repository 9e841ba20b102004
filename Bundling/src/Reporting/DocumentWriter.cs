/*
 * Builds an object's dictionary text. WriteRectangle appends four formatted coordinates between
 * fixed strings, and WriteUriAction wraps caller-supplied text in fixed strings. Images collects
 * the image objects that TreeExporter.WriteImages names by their position in this list.
 */
using System.Collections;
using System.Globalization;
namespace Reporting
{
	internal class DocumentWriter : DocumentBase
	{
		public ArrayList Images = new ArrayList();

		public DocumentWriter(XrefTable xref, RenderContext context) : base(xref)
		{
			WriteHeader();
		}

		private void WriteHeader()
		{
			Dictionary.Append(TextDecoder.am(""));
			Dictionary.Append(TextDecoder.am(""));
		}

		/// <summary>
		/// Every Write method appends to the same Dictionary, so entries appear in the order the
		/// methods are called.
		/// </summary>
		public void WriteRectangle(float x1, float y1, float x2, float y2)
		{
			Dictionary.Append(TextDecoder.am("LwBSAGUAYwB0ACAAWwAgAA=="));
			// All four coordinates use the same format string and culture, so they are written
			// alike, with a fixed separator between them.
			Dictionary.Append(x1.ToString(TextDecoder.am("IwAuADAAMAA="), new CultureInfo("")));
			Dictionary.Append(TextDecoder.am("IAA="));
			Dictionary.Append(y1.ToString(TextDecoder.am("IwAuADAAMAA="), new CultureInfo("")));
			Dictionary.Append(TextDecoder.am("IAA="));
			Dictionary.Append(x2.ToString(TextDecoder.am("IwAuADAAMAA="), new CultureInfo("")));
			Dictionary.Append(TextDecoder.am("IAA="));
			Dictionary.Append(y2.ToString(TextDecoder.am("IwAuADAAMAA="), new CultureInfo("")));
			Dictionary.Append(TextDecoder.am("IABdACAADQA="));
			Dictionary.Append(TextDecoder.am("LwBDACAAWwAgADAAIAAwACAAMAAgAF0ADQA="));
			Dictionary.Append(TextDecoder.am("LwBCAG8AcgBkAGUAcgAgAFsAIAAwACAAMAAgADAAIABdAA0A"));
		}

		public void WriteUriAction(TextBuilder uri)
		{
			Dictionary.Append(TextDecoder.am("LwBBACAAPAA8ACAALwBVAFIASQAgACgA"));
			Dictionary.Append(uri);
			Dictionary.Append(TextDecoder.am("KQAgAC8AUwAgAC8AVQBSAEkAIAA+AD4ADQA="));
			Dictionary.Append(TextDecoder.am(""));
		}
	}
}
