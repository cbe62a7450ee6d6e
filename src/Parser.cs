using System.IO;
using iTextSharp.text;
using iTextSharp.text.pdf;


namespace ProtocolTypesetting
{
    public class Parser
    {
        /// <summary>
        /// Writes a PDF at targetPath, replacing any file there, with each line as its own paragraph.
        /// </summary>
        public void Parse(string[] lines, string targetPath)
        {
            Document document = new Document();
            PdfWriter.GetInstance(document, new FileStream(targetPath, FileMode.Create));
            document.Open();
            foreach (string line in lines)
            {
                // An empty paragraph takes no room, so a blank line is set as a space.
                document.Add(new Paragraph(line.Length == 0 ? " " : line));
            }

            document.Close();
        }
    }
}
