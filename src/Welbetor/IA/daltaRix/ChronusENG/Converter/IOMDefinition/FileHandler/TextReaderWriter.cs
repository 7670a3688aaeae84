using System;
using System.IO;
using System.Text;

namespace Welbetor.IA.daltaRix.ChronusENG.Converter.IOMDefinition.FileHandler
{
    /// <summary>
    /// Reads and writes the whole text of a file in one encoding.
    /// </summary>
    public class TextReaderWriter : ITextReaderWriter
    {
        private readonly Encoding encoding;

        public TextReaderWriter(Encoding encoding)
        {
            if (encoding == null) { throw new ArgumentNullException("encoding"); }
            this.encoding = encoding;
        }

        public string Load(string filePath)
        {
            return File.ReadAllText(filePath, this.encoding);
        }

        /// <summary>
        /// The stream is read to its end and left open for the caller.
        /// </summary>
        public string Load(Stream stream)
        {
            var reader = new StreamReader(stream, this.encoding);
            return reader.ReadToEnd();
        }

        public void Save(string text, string filePath)
        {
            File.WriteAllText(filePath, text, this.encoding);
        }
    }
}
