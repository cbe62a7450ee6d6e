using System;
using System.IO;


namespace ProtocolTypesetting
{
    public class Reader
    {
        private string path;

        public Reader(string path)
        {
            this.path = path;
        }

        /// <summary>
        /// Returns the file's lines in order. A file that can't be read or is empty ends in an
        /// OperationCanceledException, which Startup turns into its warning.
        /// </summary>
        public string[] Read()
        {
            string[] lines;
            try
            {
                lines = File.ReadAllLines(path);
            }
            catch (Exception)
            {
                throw new OperationCanceledException();
            }

            if (lines.Length == 0)
            {
                throw new OperationCanceledException();
            }

            return lines;
        }
    }
}
