using System.Collections.Generic;
using System.IO;

namespace Welbetor.IA.daltaRix.ChronusENG.Services.Engineered.GenericName
{
    /// <summary>
    /// .typファイルへのアクセスのためのインターフェースです。
    /// </summary>
    public interface ITypFileAccessor
    {
        /// <param name="stream"></param>
        /// <returns>Tag名, Inst No, GenericTag</returns>
        IDictionary<string, IDictionary<int, GenericTag>> ReadGenericTag(Stream stream);
    }
}
