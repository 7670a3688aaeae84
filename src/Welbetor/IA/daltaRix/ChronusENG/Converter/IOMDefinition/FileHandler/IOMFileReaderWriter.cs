using System;
using System.Collections.Generic;
using System.IO;
using System.Text;

namespace Welbetor.IA.daltaRix.ChronusENG.Converter.IOMDefinition.FileHandler
{
    /// <summary>
    /// The parameters of one IO module as UTF-8 text, one "NAME=VALUE" line each; the value is
    /// everything after the first '='.
    /// </summary>
    public class IOMFileReaderWriter : IIOMFileReaderWriter
    {
        public Dictionary<string, string> Read(string filePath)
        {
            using (var stream = File.OpenRead(filePath))
            {
                return this.Read(stream);
            }
        }

        /// <summary>
        /// The stream is read to its end and left open for the caller.
        /// </summary>
        public Dictionary<string, string> Read(Stream stream)
        {
            var result = new Dictionary<string, string>();
            var reader = new StreamReader(stream, Encoding.UTF8);
            string line;
            while ((line = reader.ReadLine()) != null)
            {
                if (line.Length == 0)
                {
                    continue;
                }
                int separator = line.IndexOf('=');
                if (separator <= 0)
                {
                    throw new FormatException("Not a NAME=VALUE line: " + line);
                }
                result[line.Substring(0, separator)] = line.Substring(separator + 1);
            }
            return result;
        }

        public void Write(Dictionary<string, string> parameters, string filePath)
        {
            var text = new StringBuilder();
            foreach (var pair in parameters)
            {
                text.Append(pair.Key).Append('=').Append(pair.Value).Append("\r\n");
            }
            File.WriteAllText(filePath, text.ToString(), new UTF8Encoding(false));
        }
    }
}
