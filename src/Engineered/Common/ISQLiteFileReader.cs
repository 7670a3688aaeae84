using System.Data;

namespace Welbetor.IA.daltaRix.ChronusENG.Services.Engineered.Common
{
    /// <summary>
    /// The interface for cate's file.
    /// </summary>
    public interface ISQLiteFileReader
    {
        /// <summary>
        /// Reads the using file path.
        /// </summary>
        /// <param name="filePath">The file path.</param>
        DataSet Read(string filePath);
    }
}
