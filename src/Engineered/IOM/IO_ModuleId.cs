using System;
using System.Runtime.Serialization;

namespace Welbetor.IA.daltaRix.ChronusENG.Services.Engineered.IOM
{
    /// <summary>
    /// IOモジュールIDのキークラスです。
    /// </summary>
    [DataContract]
    public class IO_ModuleId : GuidBase
    {
        /// <summary>
        /// IO_ModuleIdクラスのコンストラクタです。
        /// </summary>
        /// <param name="id">IOモジュールID</param>
        public IO_ModuleId(Guid id) :
            base(id)
        {
        }
    }
}
