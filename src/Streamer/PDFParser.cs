using System.Collections.Generic;
using System.Text;
using iTextSharp.text.pdf;

namespace Streamer
{
    /// <summary>
    /// Reads the text of a PDF for the cue sheet: each line of a page becomes one line of the
    /// result, so a cue's timecodes and its words stay together.
    /// </summary>
    class PDFParser
    {
        /// <summary>
        /// Walks the content stream of every page. Text shown at a new baseline (a Td, TD or Tm
        /// that moves y, or T*, ' and ") starts a new line; a wide gap inside TJ becomes a space.
        /// </summary>
        public string pdfToString(string input)
        {
            StringBuilder result = new StringBuilder();
            PdfReader reader = new PdfReader(input);
            for (int page = 1; page <= reader.NumberOfPages; page++)
            {
                PdfContentParser parser = new PdfContentParser(new PrTokeniser(reader.GetPageContent(page)));
                List<PdfObject> operands = new List<PdfObject>();
                StringBuilder line = new StringBuilder();
                float y = 0, lineY = 0;
                bool newLine = false;
                while (parser.Parse(operands).Count > 0)
                {
                    string op = operands[operands.Count - 1].ToString();
                    string text = null;
                    switch (op)
                    {
                        case "BT":
                            y = 0;
                            break;
                        case "Tm":
                            y = ((PdfNumber)operands[5]).FloatValue;
                            break;
                        case "Td":
                        case "TD":
                            y += ((PdfNumber)operands[1]).FloatValue;
                            break;
                        case "T*":
                            newLine = true;
                            break;
                        case "Tj":
                            text = ((PdfString)operands[0]).ToUnicodeString();
                            break;
                        case "'":
                        case "\"":
                            newLine = true;
                            text = ((PdfString)operands[operands.Count - 2]).ToUnicodeString();
                            break;
                        case "TJ":
                            text = "";
                            foreach (PdfObject item in ((PdfArray)operands[0]).ArrayList)
                            {
                                if (item is PdfString)
                                    text += ((PdfString)item).ToUnicodeString();
                                else if (item is PdfNumber && ((PdfNumber)item).FloatValue < -200)
                                    text += " ";
                            }
                            break;
                    }
                    if (text == null)
                        continue;
                    if (line.Length > 0 && (newLine || y != lineY))
                    {
                        result.AppendLine(line.ToString());
                        line.Length = 0;
                    }
                    line.Append(text);
                    lineY = y;
                    newLine = false;
                }
                if (line.Length > 0)
                    result.AppendLine(line.ToString());
            }
            reader.Close();
            return result.ToString();
        }
    }
}
