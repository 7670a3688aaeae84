using System.Collections.Generic;
using System.Data;

namespace Welbetor.IA.daltaRix.ChronusENG.Services.Engineered.TagParameter
{
    /// <summary>
    /// Builds tag parameter views from a source DataSet. One overload is limited to a file list;
    /// the other covers all files.
    /// </summary>
    public interface ITagParameterCollectionCreator
    {
        /// <summary>
        /// 指定したFileリストの<see cref="DataSet"/>から<see cref="ITagParameterCollection"/>を作成する。
        /// </summary>
        /// <param name="srcDataSet"></param>
        /// <param name="fileList"></param>
        /// <returns></returns>
        ITagParameterCollection CreateCollection(DataSet srcDataSet, IList<Urp> fileList);

        /// <summary>
        /// すべてのファイルリストの<see cref="DataSet"/>から<see cref="ITagParameterCollection"/>を作成する。
        /// </summary>
        /// <param name="srcDataSet"></param>
        /// <returns></returns>
        ITagParameterCollection CreateCollection(DataSet srcDataSet);
    }
}
