using System.Collections.Generic;
using System.IO;

namespace Welbetor.IA.daltaRix.ChronusENG.Converter.IOMDefinition.FileHandler
{
    /// <summary>
    /// Reads and writes the parameters of one IO module as a file of names and values.
    /// </summary>
    public interface IIOMFileReaderWriter
    {
        Dictionary<string, string> Read(string filePath);

        Dictionary<string, string> Read(Stream stream);

        void Write(Dictionary<string, string> parameters, string filePath);
    }
}
