using System.Collections.Generic;
using System.Linq;
using System.Data;

namespace Welbetor.IA.daltaRix.ChronusENG.Services.Engineered.Common
{
    /// <summary>
    /// Moves DataSets to and from SQLite files.
    /// </summary>
    public interface ISQLiteReaderWriter
    {
        /// <summary>
        /// Saves the dataset in a file based on <paramref name="filePath"/>.
        /// </summary>
        /// <param name="saveData"></param>
        /// <param name="filePath"></param>
        void Save(DataSet saveData, string filePath);

        /// <summary>
        /// Load the dataset from a file based on <paramref name="filePath"/>.
        /// </summary>
        /// <param name="filePath"></param>
        /// <returns></returns>
        DataSet Load(string filePath);

        /// <summary>
        /// Saves rows that are already in serializable form. A HashSet is used, so each row
        /// instance is written only once.
        /// </summary>
        void Save(HashSet<IRowSurrogated> rows, string filePath);

        /// <summary>
        /// Brings an existing file up to the schema of the given configuration.
        /// </summary>
        void UpdateFormat(string filePath, IDataSetConfigurationHolder dataSetConfiguration);
    }
}
