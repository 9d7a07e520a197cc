/*
 * Writes a small PDF with iTextSharp and checks that PDFParser gives its three paragraphs back as
 * three whole lines, in order, with the timecodes intact.
 */
using System.IO;
using iTextSharp.text;
using iTextSharp.text.pdf;
using Xunit;

namespace Streamer.Tests
{
    public class PdfParserTests
    {
        [Fact]
        public void PdfLinesComeOutWholeAndInOrder()
        {
            // A random temporary file name, so runs never collide.
            string path = Path.Combine(Path.GetTempPath(), "cues-" + Path.GetRandomFileName() + ".pdf");
            Document document = new Document();
            PdfWriter.GetInstance(document, new FileStream(path, FileMode.Create));
            document.Open();
            document.Add(new Paragraph("01:00:00:00 01:00:02:10 First cue"));
            document.Add(new Paragraph("01:00:05:00 Second cue"));
            document.Add(new Paragraph("continues here"));
            document.Close();

            // The trailing text is trimmed before the split, so no empty last line is left over.
            string[] lines = new PDFParser().pdfToString(path).Trim().Split('\n');

            Assert.Equal(new[] { "01:00:00:00 01:00:02:10 First cue", "01:00:05:00 Second cue", "continues here" },
                System.Array.ConvertAll(lines, l => l.TrimEnd('\r')));
            File.Delete(path);
        }
    }
}
