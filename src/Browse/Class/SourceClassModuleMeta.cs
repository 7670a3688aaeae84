using Welbetor.IA.daltaRix.ChronusENG.Services.Util.Argument;
using System.Runtime.Serialization;

namespace Welbetor.IA.daltaRix.ChronusENG.Services.Browse.Class
{
    /// <summary>
    /// Class represents meta information on a Source module in a class tree.
    /// </summary>
    [DataContract]
    public class SourceClassModuleMeta
    {
        #region Properties
        /// <summary>
        /// This only wraps the ID of the module that a shortcut points to. It is kept as its own
        /// contract type so that ClassModuleMeta.Source can be null when the module is not a
        /// shortcut.
        /// </summary>
        [DataMember]
        public ClassModuleId Id { get; private set; }
        #endregion

        #region Constructors
        /// <summary>
        /// Creates a new instance of the <see cref="SourceClassModuleMeta"/> class.
        /// </summary>
        /// <param name="id">ID of a class module.</param>
        public SourceClassModuleMeta(ClassModuleId id )
        {
            // A null id is rejected here. Because of that, ClassModuleMeta.Parse builds this
            // object only when a shortcut source exists.
            ArgumentChecker.CheckNull(id, "id");
            this.Id = id;
        }
        #endregion
    }
}
