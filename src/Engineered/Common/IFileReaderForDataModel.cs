using System.Linq;


namespace Welbetor.IA.daltaRix.ChronusENG.Services.Engineered.Common
{
    /// <summary>
    /// The interface reading the DataModel from the given file path.
    /// ex). DataModel
    /// </summary>
    public interface IFileReaderForDataModel
    {
        /// <summary>
        /// Read the file.
        /// ex). FileIndex eg.)Read&lt;FileIndex&gt; 
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="filePath"></param>
        /// <returns></returns>
        T Read<T>(string filePath) where T : class;
    }
}
