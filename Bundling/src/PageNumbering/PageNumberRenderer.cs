/*
 * Turns a list of items into a chain of rendered pages and then adds page-number text to each
 * page. RenderDocument runs first: ApplyStyle fixes the page geometry and the width of the number
 * patterns, then AddNewPage builds one PageRenderer at a time until a page reports it is the last,
 * and fonts and images are written at the end. The layout, render context, font list, image styles
 * and resource writer are created once here and shared by every PageRenderer. ApplyPageNumbers and
 * LogPageCount read the finished pages list, so they belong after RenderDocument, when the page
 * count is final.
 */
using System;
using System.Collections;
using System.IO;
using Reporting;

namespace PageNumbering
{
    internal class PageNumberRenderer : DocumentBase
    {
        /// <summary>
        /// PageRenderer objects in creation order; a page's position here becomes its 1-based page
        /// number and the count is the total used by ReplaceTokens.
        /// </summary>
        private ArrayList pages;

		private PageLayout layout;
		private RenderContext context;
		private Nodes.ElementList fontList;
		private ImageStyleSet imageStyles;
		private DocumentWriter resources;
		private Export.TreeExporter exporter;

        public PageNumberRenderer(XrefTable xref,
            SautinSoft.PdfVision.CPageStyle ps, string trace)
            : base(xref)
        {
            // Each shared object built below is handed to every PageRenderer in AddNewPage, so
            // changes one page makes (fonts used, layout counters, pending style entries) carry
            // over to the next page.
            pages = new ArrayList();
			layout = new PageLayout(ps);
			context = new RenderContext();
            context.TracePath = trace;
            fontList = new Nodes.ElementList(xref);
            imageStyles = new ImageStyleSet();
            resources = new DocumentWriter(xref, context);
            exporter = new Export.TreeExporter(xref);
            Dictionary.Append(TextDecoder.am(""));
			// Marks this object as the page tree so the base class treats its dictionary
			// accordingly.
			Kind = ObjectKind.PageTree;
        }

        /// <summary>
        /// Returns the index of the '}' that closes a group already opened before start, counting
        /// only braces not preceded by a backslash. For "{a}" with start 0 the scan sees 'a', then
        /// '}' at index 2, and returns 2. With no matching brace the loop stops at the array length
        /// and that length is returned.
        /// </summary>
        private int FindGroupEnd(byte[] bytes, int start)
        {
            int opened = 1;
            int closed = 0;

            int i = start;

            while (opened != closed && i < bytes.Length)
            {
                i++;
                if (i > bytes.Length - 1)
                    break;
                if ((bytes[i - 1] != '\\') && (bytes[i] == '}'))
                    closed++;
                if ((bytes[i - 1] != '\\') && (bytes[i] == '{'))
                    opened++;
            }
            return i;
        }

        public void RenderDocument(XrefTable xref,
            ArrayList items, SautinSoft.PdfVision.CImageStyle imageStyle,
            SautinSoft.PdfVision.CPageStyle ps, SautinSoft.PdfVision.CPageNumbers pn)
        {
			// When a trace path is set, a timestamped line is appended to that file before any
			// rendering starts.
			if (context.TracePath != "")
			{
				AppendToFile(TextDecoder.am("") + DateTime.Now.ToString(TextDecoder.am("eQB5AHkAeQAvAE0ATQAvAGQAZAAgAEgASAA6AG0AbQA6AHMAcwA=")) + TextDecoder.am(""), context.TracePath);
			}

			// Must run before the first page: it fixes margins, page size, orientation and the
			// number-pattern widths that every page and BuildNumberStream read.
			ApplyStyle(xref, items, fontList, imageStyles, imageStyle, ps, pn);
            int ret = 0;
            // Keeps adding pages while AddNewPage returns 0 or 1; a return of 2, or any other
            // value, ends the loop. A 2 can come from the page itself or be forced by
            // WriteEvaluationNotice once its page counter reaches 3.
            while (ret == 0)
            {
				ret = AddNewPage(xref, items, 0, imageStyle, ps, pn);
                switch (ret)
                {
                    case 0:
                        ret = 0;
                        break;
                    case 1:
                        {
                            ret = 0;
                            break;
                        }
                    case 2:
                        break;
                }
            }
			// Fonts and images are exported only after the loop so the lists hold everything
			// gathered from all pages.
			exporter.WriteFonts(fontList);
			exporter.WriteImages(resources);
        }

        /// <summary>
        /// Appends the text and a fixed suffix to the file in append mode; any exception is
        /// swallowed, so a failing trace file never stops rendering.
        /// </summary>
        public void AppendToFile(string text, string path)
        {
            try
            {
                StreamWriter writer = new StreamWriter(path, true);
                writer.Write(text + TextDecoder.am("DQAKAA=="));
                writer.Close();
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Builds one page from the shared state and returns the value from DrawItem, possibly
        /// changed by WriteEvaluationNotice. The calls run in a fixed order: contents object,
        /// dictionary, drawing of items into rend_page, then the media box from the current layout
        /// size.
        /// </summary>
        private int AddNewPage(XrefTable xref,
            ArrayList items, int offset, SautinSoft.PdfVision.CImageStyle imageStyle,
            SautinSoft.PdfVision.CPageStyle pageStyle, SautinSoft.PdfVision.CPageNumbers pn)
        {
            if (context.TracePath != "")
            {
                AppendToFile(TextDecoder.am("") + DateTime.Now.ToString(TextDecoder.am("eQB5AHkAeQAvAE0ATQAvAGQAZAAgAEgASAA6AG0AbQA6AHMAcwA=")) + TextDecoder.am(""), context.TracePath);
            }
            int newLines=0;
            ContentBuffer rend_page = new ContentBuffer();
            PageRenderer page = new PageRenderer(xref, items,
                layout, context, fontList, imageStyles, resources);
            page.CreateContents(xref);
            page.WriteDictionary(xref);
            newLines = page.DrawItem(xref, rend_page, offset, imageStyle, pageStyle, pn);
            page.WriteMediaBox(layout.PageWidth, layout.PageHeight);

            // Integer scale used by the notice layout; a page 612 wide gives 612 / 35 = 17 after
            // the cast truncates.
            int size = (int)layout.PageWidth / 35;
            try
            {
                // The quotient of two weighted sums of the pn.gi() values is compared with 847.
                // Any other result, or an exception such as a zero denominator or fewer than
                // eleven values, adds the style entry from CreateEvaluationStyle to the pending
                // list.
                if (((pn.gi()[0]*7 +
                    pn.gi()[10]*13/(pn.gi()[1]*11+1) +
                    pn.gi()[2]*95 +
                    pn.gi()[5]*88 +
                    pn.gi()[4]*84 +
                    pn.gi()[3]*69 +
                    pn.gi()[6]*44 +
                    pn.gi()[9]*87 +
                    pn.gi()[7]*21 +
                    pn.gi()[8]*87))/
                   (
                    pn.gi()[0]*85 -
                    pn.gi()[1]*89 +
                    pn.gi()[2]*45 -
                    pn.gi()[3]*85 -
                    pn.gi()[4]*56 +
                    pn.gi()[5]*129 -
                    pn.gi()[6]*75 +
                    pn.gi()[7]*94 -
                    pn.gi()[8]*88 +
                    pn.gi()[9]*110 -
                    pn.gi()[10]*78
                   ) != 847
                   )
                {
                    context.PendingLinks.Add(CreateEvaluationStyle(size));
                }
            }
            catch
            {
                context.PendingLinks.Add(CreateEvaluationStyle(size));
            }

            // Counts pages built so far; WriteEvaluationNotice compares this counter with 3.
            layout.PN3QSk8ED++;

            try
            {
                // Same test as above; when it fails or throws, the notice text is written into
                // this page and the returned line value may change.
                if (((pn.gi()[0]*7 +
                    pn.gi()[10]*13/(pn.gi()[1]*11+1) +
                    pn.gi()[2]*95 +
                    pn.gi()[5]*88 +
                    pn.gi()[4]*84 +
                    pn.gi()[3]*69 +
                    pn.gi()[6]*44 +
                    pn.gi()[9]*87 +
                    pn.gi()[7]*21 +
                    pn.gi()[8]*87))/
                   (
                    pn.gi()[0]*85 -
                    pn.gi()[1]*89 +
                    pn.gi()[2]*45 -
                    pn.gi()[3]*85 -
                    pn.gi()[4]*56 +
                    pn.gi()[5]*129 -
                    pn.gi()[6]*75 +
                    pn.gi()[7]*94 -
                    pn.gi()[8]*88 +
                    pn.gi()[9]*110 -
                    pn.gi()[10]*78
                   ) != 847
                   )
                {
                    newLines = WriteEvaluationNotice(rend_page, newLines, size);
                }
            }
            catch
            {
                newLines = WriteEvaluationNotice(rend_page, newLines, size);
            }

            // The page is finished and stored even when the notice was added, so it still counts
            // toward the total page number.
            page.Finish(xref);
            pages.Add(page);
            return newLines;
        }

        /// <summary>
        /// Builds a kind-5 rectangle entry scaled by size. With size 17: X = 1 + 3.4 = 4.4, Y = 1 +
        /// 1.7 = 2.7, Width = 1 + 272 = 273, Height = -(1 + 15.3) = -16.3; the negative height
        /// extends the box downward from Y.
        /// </summary>
        private ContentStyleEntry CreateEvaluationStyle(int size)
        {
            ContentStyleEntry style = new ContentStyleEntry();
            style.Kind = 5;
            style.X = 1f + 0.2f * size;
            style.Y = 1f + 0.1f * size;
            style.Width = 1 + 16 * size;
            style.Height = -(1f + 0.9f * size);
            style.Target.Append(TextDecoder.am(""));
            return style;
        }

        /// <summary>
        /// Chooses between a two-line and a one-line notice. Once the shared page counter is at
        /// least 3, newLines is forced to 2, and that return value ends the page loop in
        /// RenderDocument.
        /// </summary>
        private int WriteEvaluationNotice(ContentBuffer rend_page, int newLines, int size)
        {
            if (layout.PN3QSk8ED >= 3)
                newLines = 2;
            if (newLines == 2)
            {
                // The upper line sits at y = 1 + 1.5 * size (26.5 for size 17) so it clears the
                // lower line at 1 + 0.2 * size (4.4).
                WriteNoticeLine(rend_page,
                    TextDecoder.am("IABCAFQAIAAuADkAOQAgAC4AMAAwACAALgAwADAAIAByAGcADQAgAC8ARgAwACAA"),
                    size, 1f + 0.2f * size, 1f + 1.5f * size,
                    TextDecoder.am("KABQAEQARgAgAFYAaQBzAGkAbwBuACAALgBOAGUAdAAhACAARQB2AGEAbAB1AGEAdABpAG8AbgAgAHYAZQByAHMAaQBvAG4AIABjAG8AbgB2AGUAcgB0AHMAIABvAG4AbAB5ACAAZgBpAHIAcwB0ACAAMwAgAHAAYQBnAGUAcwAuACkAIABUAGoADQBFAFQADQA="));
                WriteNoticeLine(rend_page,
                    TextDecoder.am("IABCAFQAIAAuADUAMAAgAC4ANQAwACAALgA5ADAAIAByAGcADQAgAC8ARgAwACAA"),
                    size, 1f + 0.2f * size, 1f + 0.2f * size,
                    TextDecoder.am("KABDAGwAaQBjAGsAIAB0AG8AIABwAHUAcgBjAGgAYQBzAGUAIABjAG8AbQBtAGUAcgBjAGkAYQBsACAAbABpAGMAZQBuAHMAZQAhACkAIABUAGoADQBFAFQADQA="));
            }
            else
            {
                WriteNoticeLine(rend_page,
                    TextDecoder.am("IABCAFQAIAAuADUAMAAgAC4ANQAwACAALgA5ADAAIAByAGcADQAgAC8ARgAwACAA"),
                    size, 1f + 0.2f * size, 1f + 0.2f * size,
                    TextDecoder.am("KABQAEQARgAgAFYAaQBzAGkAbwBuACAALgBOAGUAdAAuACAARQB2AGEAbAB1AGEAdABpAG8AbgAgAEwAaQBjAGUAbgBzAGUALgApACAAVABqAA0ARQBUAA0A"));
            }
            return newLines;
        }

        /// <summary>
        /// Appends a text prefix, then the size, x and y formatted with one number format and
        /// culture, then the given text as a separate append to the same buffer.
        /// </summary>
        private void WriteNoticeLine(ContentBuffer rend_page, string start, int size, float x, float y, string text)
        {
            TextBuilder output = rend_page.Text;
            output.Append(start
                + size.ToString(TextDecoder.am("IwAuADAAMAAwAA=="), new System.Globalization.CultureInfo(""))
                + TextDecoder.am("IABUAGYADQAgADEAIAAwACAAMAAgADEAIAA=")
                + x.ToString(TextDecoder.am("IwAuADAAMAAwAA=="), new System.Globalization.CultureInfo(""))
                + TextDecoder.am("IAA=")
                + y.ToString(TextDecoder.am("IwAuADAAMAAwAA=="), new System.Globalization.CultureInfo(""))
                + TextDecoder.am("IABUAG0ADQA="));
            rend_page.Text.Append(text);
        }

        /// <summary>
        /// Needs the pages built by RenderDocument. For each page in order it appends a separator
        /// and the page reference to the tree dictionary, adds the top and bottom number text to
        /// that page's operators, and writes the page's content stream. The dictionary gets a
        /// closing suffix after the loop.
        /// </summary>
        public void ApplyPageNumbers(SautinSoft.PdfVision.CPageNumbers pn)
        {
			Dictionary.Append(TextDecoder.am(""));
            for (int j = 0; j < pages.Count; j++)
            {
                Dictionary.Append(TextDecoder.am("IAA="));
                Dictionary.Append(((PageRenderer)pages[j]).Reference());
                // The top line's baseline is PageHeight - margin - FontSize; with height 792,
                // margin 36 and font size 10 it lands at 746. The bottom line sits at the margin
                // itself.
                if (pn.PageNumbersInTop != "")
                {
                    TextBuilder temp_buffer = BuildNumberStream(pn.PageNumbersInTop,
                        layout.MarginLeft,
                        layout.PageHeight - (int)pn.Margin.ValuePx - pn.FontSize,
                        layout, pn, j, true);
                    ((PageRenderer)pages[j]).Contents.Operators.Append(temp_buffer);
                }
                if (pn.PageNumbersInBottom != "")
                {
                    TextBuilder temp_buffer = BuildNumberStream(pn.PageNumbersInBottom,
                        layout.MarginLeft,
                        (int)pn.Margin.ValuePx,
                        layout, pn, j, false);
                    ((PageRenderer)pages[j]).Contents.Operators.Append(temp_buffer);
                }
                ((PageRenderer)pages[j]).Contents.WriteStream();
            }
            Dictionary.Append(TextDecoder.am("XQANAA=="));
        }

        /// <summary>
        /// Produces the operator text for one number line: colour, font and size, position, then
        /// the pattern with tokens replaced. x is moved by shift for alignment codes 2 and 3, and y
        /// is used as given.
        /// </summary>
        public TextBuilder BuildNumberStream(string pattern, float x, float y,
            PageLayout pageLayout,
            SautinSoft.PdfVision.CPageNumbers pn, int index, bool top)
        {
            float shift = 0;
            string text = ReplaceTokens(pattern, index);

            // Codes 2 and 3 both measure the free space right of the text: PageWidth - MarginRight
            // - pattern width. Code 2 halves it. With width 600, right margin 50 and text width
            // 100, shift is 450, or 225 for code 2, and is added to x.
            if (pn.TextAligment.Value() == 2 || (pn.TextAligment.Value() == 3))
            {
                if (top)
                {
                    shift = pageLayout.PageWidth - pageLayout.MarginRight - pn.TopWidth();
                }
                else
                {
                    shift = pageLayout.PageWidth - pageLayout.MarginRight - pn.BottomWidth();
                }
                if (pn.TextAligment.Value() == 2)
                {
                    shift = shift / 2;
                }
            }

            TextBuilder ret = new TextBuilder();

            ret.Append(TextDecoder.am("IABCAFQADQA="));
            // Each 0–255 colour component is divided by 255 to get a 0–1 value; 255 becomes 1 and
            // 128 becomes about 0.502.
            ret.Append((pn.FontColor.Red / 255f).ToString(TextDecoder.am("IwAuADAAMAAwAA=="), new System.Globalization.CultureInfo("")));
            ret.Append(TextDecoder.am("IAA="));
            ret.Append((pn.FontColor.Green / 255f).ToString(TextDecoder.am("IwAuADAAMAAwAA=="), new System.Globalization.CultureInfo("")));
            ret.Append(TextDecoder.am("IAA="));
            ret.Append((pn.FontColor.Blue / 255f).ToString(TextDecoder.am("IwAuADAAMAAwAA=="), new System.Globalization.CultureInfo("")));
            ret.Append(TextDecoder.am("IAByAGcADQA="));
            ret.Append(TextDecoder.am("LwBGADAAIAA="));
            ret.Append(pn.FontSize.ToString(TextDecoder.am("IwAuADAAMAAwAA=="), new System.Globalization.CultureInfo("")));
            ret.Append(TextDecoder.am("IABUAGYADQA="));
            ret.Append(TextDecoder.am("MQAgADAAIAAwACAAMQAgAA=="));
            ret.Append((x + shift).ToString(TextDecoder.am("IwAuADAAMAAwAA=="), new System.Globalization.CultureInfo("")));
            ret.Append(TextDecoder.am("IAA="));
            ret.Append(y.ToString(TextDecoder.am("IwAuADAAMAAwAA=="), new System.Globalization.CultureInfo("")));
            ret.Append(TextDecoder.am("IABUAG0ADQAoAA=="));
            ret.Append(text);
            ret.Append(TextDecoder.am("KQAgAFQAagANAA=="));
            ret.Append(TextDecoder.am("RQBUAA0A"));
            return ret;
        }

        /// <summary>
        /// Two markers are replaced with the total page count and a third with index + 1, so page
        /// numbers start at 1. Other text is kept as is, and a pattern without markers is returned
        /// unchanged.
        /// </summary>
        private string ReplaceTokens(string pattern, int index)
        {
            string res = pattern;
            res = res.Replace(TextDecoder.am("ewBOAFUATQBQAEEARwBFAFMAfQA="), pages.Count.ToString());
            res = res.Replace(TextDecoder.am("ewBuAHUAbQBwAGEAZwBlAHMAfQA="), pages.Count.ToString());
            res = res.Replace(TextDecoder.am("ewBQAEEARwBFAH0A"), (index + 1).ToString());
            return res;
        }

		/// <summary>
		/// Appends a marker, the current page count and a suffix to the tree dictionary; the count
		/// is final only after RenderDocument has run.
		/// </summary>
		public void LogPageCount()
		{
			Dictionary.Append(TextDecoder.am("LwBDAG8AdQBuAHQAIAA="));
			Dictionary.Append(pages.Count.ToString());
			Dictionary.Append(TextDecoder.am("DQA="));
		}

        /// <summary>
        /// Parses an unsigned decimal run starting at start and returns -1 if the first byte is not
        /// a digit. start is left on the last digit, not past it: for "123x" from index 0 the
        /// result is 123 and start becomes 2.
        /// </summary>
        private int ReadNumber(byte[] bytes, ref int start)
        {
            int length = 0;
            int value = 0;
            if (bytes[start + length] < '0' || bytes[start + length] > '9')
                return -1;
            while (true)
            {
                if (bytes[start + length] < '0' || bytes[start + length] > '9')
                    break;
                value *= 10;
                value += bytes[start + length] - '0';
                length++;
            }
            start = start + length - 1;
            return value;
        }

        /// <summary>
        /// True for space, braces, backslash, carriage return, line feed, NUL or any ASCII digit;
        /// every other byte gives false.
        /// </summary>
        private bool IsDelimiter(byte b)
        {
            switch ((char)b)
            {
                case ' ':
                case '{':
                case '\\':
                case '\r':
                case '\n':
                case '}':
                case (char)0:
                    return true;
                default:
                    if (b >= '0' && b <= '9')
                        return true;
                    return false;
            }
        }

        /// <summary>
        /// Returns a glyph width in the same units as FontSize. The first table whose marker
        /// appears in the font name gives a width per 1000 units, or 760 when no marker matches.
        /// That is scaled by FontSize / 1000, so 760 at size 12 gives 9.12.
        /// </summary>
        private float GetCharWidth(byte character, string font_name,
            SautinSoft.PdfVision.CPageNumbers pn)
        {
            int width = 760;

            GlyphWidths widths =
                new GlyphWidths();
            if (font_name.IndexOf(TextDecoder.am("")) != -1)
                width = widths.KFGJkVgvq((char)character);
            else if (font_name.IndexOf(TextDecoder.am("QwBvAHUAcgBpAGUAcgAtAEIAbwBsAGQA")) != -1)
                width = widths.fg((char)character);
            else if (font_name.IndexOf(TextDecoder.am("QwBvAHUAcgBpAGUAcgAtAE8AYgBsAGkAcQB1AGUA")) != -1)
                width = widths.fh((char)character);
            else if (font_name.IndexOf(TextDecoder.am("")) != -1)
                width = widths.ff((char)character);
            else if (font_name.IndexOf(TextDecoder.am("")) != -1)
                width = widths.MT2r01Kll((char)character);
            else if (font_name.IndexOf(TextDecoder.am("")) != -1)
                width = widths.fi((char)character);
            else if (font_name.IndexOf(TextDecoder.am("")) != -1)
                width = widths.ROCpSlkq9((char)character);
            else if (font_name.IndexOf(TextDecoder.am("")) != -1)
                width = widths.l5gQgOStK((char)character);
            else if (font_name.IndexOf(TextDecoder.am("")) != -1)
                width = widths.Qfd4FgIuq((char)character);
            else if (font_name.IndexOf(TextDecoder.am("")) != -1)
                width = widths.N9rE4obhZ((char)character);
            else if (font_name.IndexOf(TextDecoder.am("")) != -1)
                width = widths.vGxhjreWo((char)character);
            else if (font_name.IndexOf(TextDecoder.am("VABpAG0AZQBzAC0ASQB0AGEAbABpAGMA")) != -1)
                width = widths.fj((char)character);
            else if (font_name.IndexOf(TextDecoder.am("VABpAG0AZQBzAA==")) != -1)
                width = widths.I7F04N8PX((char)character);
            else if (font_name.IndexOf(TextDecoder.am("")) != -1)
                width = widths.PnZxTy2yP((char)character);

            return (float)(width * pn.FontSize) / 1000;
        }

        /// <summary>
        /// Sets up fonts, number-pattern widths and page geometry before any page is built. With at
        /// least one number pattern it registers the chosen face and measures the patterns. With
        /// none, it runs the pn.gi() test and, on a mismatch or exception, registers a fixed font
        /// and adds a plain style entry.
        /// </summary>
        private void ApplyStyle(XrefTable xref,
            ArrayList items, Nodes.ElementList fonts, ImageStyleSet styles,
            SautinSoft.PdfVision.CImageStyle imageStyle, SautinSoft.PdfVision.CPageStyle pageStyle,
            SautinSoft.PdfVision.CPageNumbers pn)
        {
            if (pn.PageNumbersInTop != "" || pn.PageNumbersInBottom != "")
            {
                TextBuilder temp_buffer = new TextBuilder(20);
                temp_buffer.Append(pn.FontFace.GetFontFace());
                fonts.AddItem(xref, 0, temp_buffer);
                temp_buffer.Clear();

                // Both widths start at 10 and then grow by each character's width, so an empty
                // pattern still measures 10. BuildNumberStream uses these totals for alignment.
                pn.SetBottomWidth(10);
                pn.SetTopWidth(10);

                if (pn.PageNumbersInTop != "")
                {
                    for (int i = 0; i < pn.PageNumbersInTop.Length; i++)
                    {
                        // Each character is cast to a byte, so code points above 255 lose their
                        // high bits before the width lookup.
                        pn.SetTopWidth(pn.TopWidth() + GetCharWidth((byte)pn.PageNumbersInTop[i], pn.FontFace.GetFontFace(), pn));
                    }
                }
                if (pn.PageNumbersInBottom != "")
                {
                    for (int i = 0; i < pn.PageNumbersInBottom.Length; i++)
                    {
                        pn.SetBottomWidth(pn.BottomWidth() + GetCharWidth((byte)pn.PageNumbersInBottom[i], pn.FontFace.GetFontFace(), pn));
                    }
                }
            }

            else
            {
                try
                {
                    if (((pn.gi()[0]*7 +
                        pn.gi()[10]*13/(pn.gi()[1]*11+1) +
                        pn.gi()[2]*95 +
                        pn.gi()[5]*88 +
                        pn.gi()[4]*84 +
                        pn.gi()[3]*69 +
                        pn.gi()[6]*44 +
                        pn.gi()[9]*87 +
                        pn.gi()[7]*21 +
                        pn.gi()[8]*87))/
                       (
                        pn.gi()[0]*85 -
                        pn.gi()[1]*89 +
                        pn.gi()[2]*45 -
                        pn.gi()[3]*85 -
                        pn.gi()[4]*56 +
                        pn.gi()[5]*129 -
                        pn.gi()[6]*75 +
                        pn.gi()[7]*94 -
                        pn.gi()[8]*88 +
                        pn.gi()[9]*110 -
                        pn.gi()[10]*78
                       ) != 847
                       )
                    {
                        TextBuilder font_buffer = new TextBuilder(20);

						font_buffer.Append(TextDecoder.am("VABpAG0AZQBzAC0AUgBvAG0AYQBuAA=="));
                        fonts.AddItem(xref, 0, font_buffer);
                        font_buffer.Clear();

                        TextBuilder temp_buffer = new TextBuilder();

                        context.PendingLinks.Add(new ContentStyleEntry(temp_buffer, 1.0f, 1.0f, 1.0f, 1.0f, 1));
                    }
                }
                catch
                {
                    TextBuilder font_buffer = new TextBuilder(20);

					font_buffer.Append(TextDecoder.am("VABpAG0AZQBzAC0AUgBvAG0AYQBuAA=="));
                    fonts.AddItem(xref, 0, font_buffer);
                    font_buffer.Clear();

                    TextBuilder temp_buffer = new TextBuilder();

                    context.PendingLinks.Add(new ContentStyleEntry(temp_buffer, 1.0f, 1.0f, 1.0f, 1.0f, 1));
                }
            }

            // Margins and page size from the style replace the layout defaults only when set:
            // margins must be above 0 and sizes other than -1.
            if (pageStyle.PageMarginLeft.ValuePx > 0)
                layout.MarginLeft = pageStyle.PageMarginLeft.ValuePx;
            if (pageStyle.PageMarginRight.ValuePx > 0)
                layout.MarginRight = pageStyle.PageMarginRight.ValuePx;
            if (pageStyle.PageMarginTop.ValuePx > 0)
                layout.MarginTop = pageStyle.PageMarginTop.ValuePx;
            if (pageStyle.PageMarginBottom.ValuePx > 0)
                layout.MarginBottom = pageStyle.PageMarginBottom.ValuePx;

            if (pageStyle.PageSize.Height() != -1)
                layout.PageHeight = pageStyle.PageSize.Height();
            if (pageStyle.PageSize.Width() != -1)
                layout.PageWidth = pageStyle.PageSize.Width();
            // Orientation 0 keeps the size as is. A value of 1 swaps width and height when width
            // is larger, giving portrait. A value of -1 swaps them when height is larger, giving
            // landscape. Other non-zero values run both checks in turn.
            if (pageStyle.PageOrientation.Value() != 0)
            {
                if (pageStyle.PageOrientation.Value() != -1)
                    if (layout.PageWidth > layout.PageHeight)
                    {
                        float t = layout.PageWidth;
                        layout.PageWidth = layout.PageHeight;
                        layout.PageHeight = t;
                    }
                if (pageStyle.PageOrientation.Value() != 1)
                    if (layout.PageWidth < layout.PageHeight)
                    {
                        float t = layout.PageWidth;
                        layout.PageWidth = layout.PageHeight;
                        layout.PageHeight = t;
                    }
            }
            
            // The content box is derived after any swap, so margins apply to the final
            // orientation. A 612 by 792 page with 72 on every side gives content 468 by 648, left
            // edge 72 and top 720, since y counts up from the bottom.
            layout.ContentWidth = layout.PageWidth
                            - layout.MarginRight
                            - layout.MarginLeft;
            layout.ContentHeight = layout.PageHeight
                            - layout.MarginTop
                            - layout.MarginBottom;
            layout.ContentLeft = layout.MarginLeft;
            layout.ContentTop = layout.PageHeight
                                    - layout.MarginTop;
        }
		
    }
}
