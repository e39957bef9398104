using System.IO;

namespace FenreLio.Classes
{
    /// <summary>
    /// Writes a text file line by line.
    /// </summary>
    public class FileWriter
    {
        #region Instance variables

        private string _filePath;
        private StreamWriter _writer;

        #endregion

        #region Instance methods

        /// <summary>
        /// Initializes a new instance of the <see cref="FileWriter"/> class for the file in the
        /// given directory.
        /// </summary>
        public FileWriter(string directory, string fileName)
        {
            _filePath = Path.Combine(directory, fileName);
        }

        /// <summary>
        /// Creates the file, replacing any file of the same name.
        /// </summary>
        public void CreateFile()
        {
            _writer = new StreamWriter(_filePath, false);
        }

        /// <summary>
        /// Writes one line to the file.
        /// </summary>
        public void WriteLine(string line)
        {
            _writer.WriteLine(line);
        }

        /// <summary>
        /// Flushes and closes the file.
        /// </summary>
        public void CloseFile()
        {
            _writer.Close();
        }

        #endregion
    }
}
