/*
 * Runs the program's entry point on text files and looks for a PDF beside each, then checks
 * Reader's two cancellation cases directly.
 */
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
            // A fresh folder per run keeps PDFs left by earlier runs from passing the checks.
            string folder = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".d");
            Directory.CreateDirectory(folder);
            string path = Path.Combine(folder, "minutes.txt");
            File.WriteAllLines(path, new string[] { "Protocol", "", "Ärger über Maße" });

            typeof(Reader).Assembly.EntryPoint.Invoke(null, new object[] { new string[] { path } });

            PdfReader pdf = new PdfReader(Path.Combine(folder, "minutes.pdf"));
            // Decoding as code page 1252 lets the accented line be matched as written.
            string content = Encoding.GetEncoding(1252).GetString(pdf.GetPageContent(1));
            Assert.Contains("(Protocol)", content);
            Assert.Contains("(Ärger über Maße)", content);
            // The blank middle line appears as a single space.
            Assert.Contains("( )", content);

            File.WriteAllLines(Path.Combine(folder, "notes"), new string[] { "Notes" });
            // A name without an extension still gets ".pdf" added.
            typeof(Reader).Assembly.EntryPoint.Invoke(null, new object[] { new string[] { Path.Combine(folder, "notes") } });
            Assert.True(File.Exists(Path.Combine(folder, "notes.pdf")));
        }

        [Fact]
        public void ReadCancelsOnAnEmptyOrMissingFile()
        {
            // The temp file starts empty, so Read cancels on zero lines, while the ".missing" path
            // fails to open.
            string empty = Path.GetTempFileName();
            Assert.Throws<OperationCanceledException>(() => new Reader(empty).Read());
            Assert.Throws<OperationCanceledException>(() => new Reader(empty + ".missing").Read());
        }
    }
}
