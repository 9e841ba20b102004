using System;
using System.Collections;
using System.IO;
using Reporting;

namespace PageNumbering
{
    internal class PageNumberRenderer : DocumentBase
    {
        private ArrayList pages;

		private PageLayout global_state;
		private RenderContext tds;
		private Nodes.ElementList fontm;
		private ImageStyleSet gstatemgr;
		private DocumentWriter resources;
		private Export.TreeExporter anl;

        public PageNumberRenderer(XrefTable xref,
            SautinSoft.PdfVision.CPageStyle ps, string _trace)
            : base(xref)
        {
            pages = new ArrayList();
			global_state = new PageLayout(ps);
			tds = new RenderContext();
            tds.TracePath = _trace;
            fontm = new Nodes.ElementList(xref);
            gstatemgr = new ImageStyleSet();
            resources = new DocumentWriter(xref, tds);
            int z =resources.Images.Count;
            anl = new Export.TreeExporter(xref);
            Dictionary.Append(TextDecoder.am(""));
			Kind = ObjectKind.PageTree;
        }

		static PageNumberRenderer()
		{
		}

        private int FindGroupEnd(byte[] b, int c)
        {
            int d = 1;
            int e = 0;

            int i = c;

            while (d != e && i < b.Length)
            {
                i++;
                if (i > b.Length - 1)
                    break;
                if ((b[i - 1] != '\\') && (b[i] == '}'))
                    e++;
                if ((b[i - 1] != '\\') && (b[i] == '{'))
                    d++;
            }
            return i;
        }

        public void RenderDocument(XrefTable b,
            ArrayList c, SautinSoft.PdfVision.CImageStyle d,
            SautinSoft.PdfVision.CPageStyle ps, SautinSoft.PdfVision.CPageNumbers pn)
        {
			if (tds.TracePath != "")
			{
				AppendToFile(TextDecoder.am("") + DateTime.Now.ToString(TextDecoder.am("eQB5AHkAeQAvAE0ATQAvAGQAZAAgAEgASAA6AG0AbQA6AHMAcwA=")) + TextDecoder.am(""), tds.TracePath);
			}

			change_style(b, c, fontm, gstatemgr, d, ps, pn);
            int ret = 0;
            while (ret == 0)
            {
				ret = addNewPageTo(b, c, 0, d, ps, pn);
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
			anl.WriteFonts(fontm);
			anl.WriteImages(resources);
        }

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

        private int addNewPageTo(XrefTable b,
            ArrayList c, int d, SautinSoft.PdfVision.CImageStyle e,
            SautinSoft.PdfVision.CPageStyle f, SautinSoft.PdfVision.CPageNumbers pn)
        {
            if (tds.TracePath != "")
            {
                AppendToFile(TextDecoder.am("") + DateTime.Now.ToString(TextDecoder.am("eQB5AHkAeQAvAE0ATQAvAGQAZAAgAEgASAA6AG0AbQA6AHMAcwA=")) + TextDecoder.am(""), tds.TracePath);
            }
            int newLines=0;
            ContentBuffer rend_page = new ContentBuffer();
            PageRenderer tr = new PageRenderer(b, c,
                global_state, tds, fontm, gstatemgr, resources);
            tr.CreateContents(b);
            tr.WriteDictionary(b);
            newLines = tr.DrawItem(b, rend_page, d, e, f, pn);
            tr.WriteMediaBox(global_state.PageWidth, global_state.PageHeight);

            int size = (int)global_state.PageWidth / 35;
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
                    tds.PendingLinks.Add(CreateEvaluationStyle(size));
                }
            }
            catch
            {
                tds.PendingLinks.Add(CreateEvaluationStyle(size));
            }

            global_state.PN3QSk8ED++;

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
                    newLines = WriteEvaluationNotice(rend_page, newLines, size);
                }
            }
            catch
            {
                newLines = WriteEvaluationNotice(rend_page, newLines, size);
            }

            tr.Finish(b);
            pages.Add(tr);
            return newLines;
        }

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

        private int WriteEvaluationNotice(ContentBuffer rend_page, int newLines, int size)
        {
            if (global_state.PN3QSk8ED >= 3)
                newLines = 2;
            if (newLines == 2)
            {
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

        public void ApplyPageNumbers(SautinSoft.PdfVision.CPageNumbers pn)
        {
			Dictionary.Append(TextDecoder.am(""));
            for (int j = 0; j < pages.Count; j++)
            {
                Dictionary.Append(TextDecoder.am("IAA="));
                Dictionary.Append(((PageRenderer)pages[j]).Reference());
                if (pn.PageNumbersInTop != "")
                {
                    TextBuilder temp_buffer = new TextBuilder();
                    temp_buffer = BuildNumberStream(pn.PageNumbersInTop,
                        global_state.MarginLeft,
                        global_state.PageHeight - (int)pn.Margin.ValuePx - pn.FontSize,
                        global_state, pn, j, true);
                    ((PageRenderer)pages[j]).Contents.Operators.Append(temp_buffer);
                }
                if (pn.PageNumbersInBottom != "")
                {
                    TextBuilder temp_buffer = new TextBuilder();
                    temp_buffer = BuildNumberStream(pn.PageNumbersInBottom,
                        global_state.MarginLeft,
                        (int)pn.Margin.ValuePx,
                        global_state, pn, j, false);
                    ((PageRenderer)pages[j]).Contents.Operators.Append(temp_buffer);
                }
                ((PageRenderer)pages[j]).Contents.WriteStream();
            }
            Dictionary.Append(TextDecoder.am("XQANAA=="));
        }

        public TextBuilder BuildNumberStream(string str, float tmpX, float tmpY,
            PageLayout m,
            SautinSoft.PdfVision.CPageNumbers pn, int index, bool top)
        {
            float shift = 0;
            string text = change(str, index);

            if (pn.TextAligment.Value() == 2 || (pn.TextAligment.Value() == 3))
            {
                if (top == true)
                {
                    shift = m.PageWidth - m.MarginRight - pn.TopWidth();
                }
                else
                {
                    shift = m.PageWidth - m.MarginRight - pn.BottomWidth();
                }
                if (pn.TextAligment.Value() == 2)
                {
                    shift = (float)shift / 2;
                }
            }

            TextBuilder ret = new TextBuilder();

            ret.Append(TextDecoder.am("IABCAFQADQA="));
            ret.Append(((float)(pn.FontColor.Red / 255f)).ToString(TextDecoder.am("IwAuADAAMAAwAA=="), new System.Globalization.CultureInfo("")));
            ret.Append(TextDecoder.am("IAA="));
            ret.Append(((float)(pn.FontColor.Green / 255f)).ToString(TextDecoder.am("IwAuADAAMAAwAA=="), new System.Globalization.CultureInfo("")));
            ret.Append(TextDecoder.am("IAA="));
            ret.Append(((float)(pn.FontColor.Blue / 255f)).ToString(TextDecoder.am("IwAuADAAMAAwAA=="), new System.Globalization.CultureInfo("")));
            ret.Append(TextDecoder.am("IAByAGcADQA="));
            ret.Append(TextDecoder.am("LwBGADAAIAA="));
            ret.Append(pn.FontSize.ToString(TextDecoder.am("IwAuADAAMAAwAA=="), new System.Globalization.CultureInfo("")));
            ret.Append(TextDecoder.am("IABUAGYADQA="));
            ret.Append(TextDecoder.am("MQAgADAAIAAwACAAMQAgAA=="));
            ret.Append((tmpX + shift).ToString(TextDecoder.am("IwAuADAAMAAwAA=="), new System.Globalization.CultureInfo("")));
            ret.Append(TextDecoder.am("IAA="));
            ret.Append(((float)tmpY).ToString(TextDecoder.am("IwAuADAAMAAwAA=="), new System.Globalization.CultureInfo("")));
            ret.Append(TextDecoder.am("IABUAG0ADQAoAA=="));
            ret.Append(text);
            ret.Append(TextDecoder.am("KQAgAFQAagANAA=="));
            ret.Append(TextDecoder.am("RQBUAA0A"));
            return ret;
        }

        private string change(string str, int index)
        {
            string res = str;
            res = res.Replace(TextDecoder.am("ewBOAFUATQBQAEEARwBFAFMAfQA="), pages.Count.ToString());
            res = res.Replace(TextDecoder.am("ewBuAHUAbQBwAGEAZwBlAHMAfQA="), pages.Count.ToString());
            res = res.Replace(TextDecoder.am("ewBQAEEARwBFAH0A"), (index + 1).ToString());
            return res;
        }

		public void LogPageCount()
		{
			Dictionary.Append(TextDecoder.am("LwBDAG8AdQBuAHQAIAA="));
			Dictionary.Append(pages.Count.ToString());
			Dictionary.Append(TextDecoder.am("DQA="));
		}

        private int ReadNumber(byte[] b, ref int c)
        {
            int d = 0;
            int v = 0;
            if (b[c + d] < '0' || b[c + d] > '9')
                return -1;
            while (true)
            {
                if (b[c + d] < '0' || b[c + d] > '9')
                    break;
                v *= 10;
                v += b[c + d] - '0';
                d++;
            }
            c = c + d - 1;
            return v;
        }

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

        private float GetCharWidth(byte b, string font_name,
            SautinSoft.PdfVision.CPageNumbers pn)
        {
            int b_width = 760;

            GlyphWidths fat =
                new GlyphWidths();
            if (font_name.IndexOf(TextDecoder.am("")) != -1)
                b_width = fat.KFGJkVgvq((char)b);
            else if (font_name.IndexOf(TextDecoder.am("QwBvAHUAcgBpAGUAcgAtAEIAbwBsAGQA")) != -1)
                b_width = fat.fg((char)b);
            else if (font_name.IndexOf(TextDecoder.am("QwBvAHUAcgBpAGUAcgAtAE8AYgBsAGkAcQB1AGUA")) != -1)
                b_width = fat.fh((char)b);
            else if (font_name.IndexOf(TextDecoder.am("")) != -1)
                b_width = fat.ff((char)b);
            else if (font_name.IndexOf(TextDecoder.am("")) != -1)
                b_width = fat.MT2r01Kll((char)b);
            else if (font_name.IndexOf(TextDecoder.am("")) != -1)
                b_width = fat.fi((char)b);
            else if (font_name.IndexOf(TextDecoder.am("")) != -1)
                b_width = fat.ROCpSlkq9((char)b);
            else if (font_name.IndexOf(TextDecoder.am("")) != -1)
                b_width = fat.l5gQgOStK((char)b);
            else if (font_name.IndexOf(TextDecoder.am("")) != -1)
                b_width = fat.Qfd4FgIuq((char)b);
            else if (font_name.IndexOf(TextDecoder.am("")) != -1)
                b_width = fat.N9rE4obhZ((char)b);
            else if (font_name.IndexOf(TextDecoder.am("")) != -1)
                b_width = fat.vGxhjreWo((char)b);
            else if (font_name.IndexOf(TextDecoder.am("VABpAG0AZQBzAC0ASQB0AGEAbABpAGMA")) != -1)
                b_width = fat.fj((char)b);
            else if (font_name.IndexOf(TextDecoder.am("VABpAG0AZQBzAA==")) != -1)
                b_width = fat.I7F04N8PX((char)b);
            else if (font_name.IndexOf(TextDecoder.am("")) != -1)
                b_width = fat.PnZxTy2yP((char)b);

            float ret = 0;

            ret = (float)(b_width * pn.FontSize) / 1000;

            return ret;
        }

        private void change_style(XrefTable b,
            ArrayList c, Nodes.ElementList d, ImageStyleSet e,
            SautinSoft.PdfVision.CImageStyle f, SautinSoft.PdfVision.CPageStyle g,
            SautinSoft.PdfVision.CPageNumbers pn)
        {
            if (pn.PageNumbersInTop != "" || pn.PageNumbersInBottom != "")
            {
                TextBuilder temp_buffer = new TextBuilder(20);
                temp_buffer.Append(pn.FontFace.GetFontFace());
                d.AddItem(b, 0, temp_buffer);
                temp_buffer.Clear();

                pn.SetBottomWidth(10);
                pn.SetTopWidth(10);

                if (pn.PageNumbersInTop != "")
                {
                    for (int i = 0; i < pn.PageNumbersInTop.Length; i++)
                    {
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
                        d.AddItem(b, 0, font_buffer);
                        font_buffer.Clear();

                        TextBuilder temp_buffer = new TextBuilder();

                        tds.PendingLinks.Add(new ContentStyleEntry(temp_buffer, 1.0f, 1.0f, 1.0f, 1.0f, 1));
                    }
                }
                catch
                {
                    TextBuilder font_buffer = new TextBuilder(20);

					font_buffer.Append(TextDecoder.am("VABpAG0AZQBzAC0AUgBvAG0AYQBuAA=="));
                    d.AddItem(b, 0, font_buffer);
                    font_buffer.Clear();

                    TextBuilder temp_buffer = new TextBuilder();

                    tds.PendingLinks.Add(new ContentStyleEntry(temp_buffer, 1.0f, 1.0f, 1.0f, 1.0f, 1));
                }
            }

            if (g.PageMarginLeft.ValuePx > 0)
                global_state.MarginLeft = g.PageMarginLeft.ValuePx;
            if (g.PageMarginRight.ValuePx > 0)
                global_state.MarginRight = g.PageMarginRight.ValuePx;
            if (g.PageMarginTop.ValuePx > 0)
                global_state.MarginTop = g.PageMarginTop.ValuePx;
            if (g.PageMarginBottom.ValuePx > 0)
                global_state.MarginBottom = g.PageMarginBottom.ValuePx;

            if (g.PageSize.Height() != -1)
                global_state.PageHeight = g.PageSize.Height();
            if (g.PageSize.Width() != -1)
                global_state.PageWidth = g.PageSize.Width();
            if (g.PageOrientation.Value() != 0)
            {
                if (g.PageOrientation.Value() != -1)
                    if (global_state.PageWidth > global_state.PageHeight)
                    {
                        float t = global_state.PageWidth;
                        global_state.PageWidth = global_state.PageHeight;
                        global_state.PageHeight = t;
                    }
                if (g.PageOrientation.Value() != 1)
                    if (global_state.PageWidth < global_state.PageHeight)
                    {
                        float t = global_state.PageWidth;
                        global_state.PageWidth = global_state.PageHeight;
                        global_state.PageHeight = t;
                    }
            }
            
            global_state.ContentWidth = global_state.PageWidth
                            - global_state.MarginRight
                            - global_state.MarginLeft;
            global_state.ContentHeight = global_state.PageHeight
                            - global_state.MarginTop
                            - global_state.MarginBottom;
            global_state.ContentLeft = global_state.MarginLeft;
            global_state.ContentTop = global_state.PageHeight
                                    - global_state.MarginTop;
        }
		
    }
}
