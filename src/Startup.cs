/*
 * Takes one input file, from the single argument or else from an open-file dialog, and builds a
 * target path beside it ending in "pdf". It asks before replacing an existing target, then passes
 * reader.Read()'s result and that path to parser.Parse. Every refusal or failure goes through
 * Warning, which shows a message box and ends the process.
 */
using System;
using System.Windows.Forms;
using ProtocolTypesetting;


namespace ConsoleApp
{
    class Startup
    {

        [STAThread]
        static void Main(string[] args)
        {
            string path = "";
            switch (args.Length)
            {
                case 0:
                    OpenFileDialog dialog = new OpenFileDialog();
                    // Cancelling the dialog ends the program at once.
                    if (dialog.ShowDialog() == DialogResult.OK) {
                        path = dialog.FileName;
                    }else
                        Environment.Exit(0);
                    break;
                case 1:
                    path = args[0];
                    break;
                // Warning exits, so path is never left empty past the switch.
                default:
                    Warning("Invalid Input Parameter!");
                    break;
            }

            // For "C:\docs\a.doc", Trimm gives "C:\docs\a.", so the target is "C:\docs\a.pdf".
            string targetPath = Trimm(path) + "pdf";
            if (System.IO.File.Exists(targetPath)) {
                targetPath = Overwrite(targetPath);
            }

            Console.WriteLine("Export: " + targetPath);

            Reader reader = new Reader(path);
            Parser parser = new Parser();

            try
            {
                // The OperationCanceledException handler must stay before the general one, because
                // it is more specific.
                parser.Parse(reader.Read(), targetPath);
            }
            catch (OperationCanceledException)
            {
                Warning("Sorry, this file couldn't be read or is empty.");
            }
            catch (Exception)
            {
                Warning("Sorry, something went wrong.");
            }
        }

        /// <summary>
        /// Drops only the file name's last extension and keeps its dot, so "a.b.doc" gives "a.b." and a
        /// file name without a dot gives "name.", even in a folder whose name has a dot.
        /// </summary>
        static private string Trimm(string input)
        {
            string[] s = input.Split('.');
            // A separator in the last segment means the final dot belongs to a folder, so the file
            // name has no extension.
            if (s.Length == 1 || s[s.Length - 1].IndexOfAny(new char[] { System.IO.Path.DirectorySeparatorChar, System.IO.Path.AltDirectorySeparatorChar }) >= 0)
            {
                return input + ".";
            }

            string output = "";

            for (int i = 0; i < s.Length - 1; i++)
            {
                output += s[i] + ".";
            }

            return output;
        }

        static private void Warning(string s) { 
            MessageBox.Show(s, "Warning!", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            Environment.Exit(0);
        }

        static private string Overwrite(string s)
        {
            DialogResult result = MessageBox.Show("The File " + s + " already exists. Do you want to overwrite it?","Overwrite?", MessageBoxButtons.OKCancel, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2);
            // Any answer but OK exits, and Button2 makes Cancel the default.
            if (result != DialogResult.OK){
                Environment.Exit(0);
                return "";
            }

            return s;
        }
    }
}
