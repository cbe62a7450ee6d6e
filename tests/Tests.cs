using System;
using System.IO;
using System.Text;
using iTextSharp.text.pdf;
using Xunit;


namespace ProtocolTypesetting.Tests
{
    public class Tests
    {
        [Fact]
        public void ExportWritesTheLinesIntoTheSiblingPdf()
        {
            string folder = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString());
            Directory.CreateDirectory(folder);
            string path = Path.Combine(folder, "minutes.txt");
            File.WriteAllLines(path, new string[] { "Protocol", "", "Ärger über Maße" });

            typeof(Reader).Assembly.EntryPoint.Invoke(null, new object[] { new string[] { path } });

            PdfReader pdf = new PdfReader(Path.Combine(folder, "minutes.pdf"));
            string content = Encoding.GetEncoding(1252).GetString(pdf.GetPageContent(1));
            Assert.Contains("(Protocol)", content);
            Assert.Contains("(Ärger über Maße)", content);
            Assert.Contains("( )", content);
        }

        [Fact]
        public void ReadCancelsOnAnEmptyOrMissingFile()
        {
            string empty = Path.GetTempFileName();
            Assert.Throws<OperationCanceledException>(() => new Reader(empty).Read());
            Assert.Throws<OperationCanceledException>(() => new Reader(empty + ".missing").Read());
        }
    }
}
