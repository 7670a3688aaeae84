using System.IO;

namespace Welbetor.IA.daltaRix.ChronusENG.Converter.IOMDefinition.FileHandler
{
    /// <summary>
    /// Reads and writes the whole text of a file.
    /// </summary>
    public interface ITextReaderWriter
    {
        string Load(string filePath);

        string Load(Stream stream);

        void Save(string text, string filePath);
    }
}
