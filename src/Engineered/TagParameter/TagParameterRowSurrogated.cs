using System.Collections.Generic;
using System.Runtime.Serialization;
using Welbetor.IA.daltaRix.ChronusENG.Services.Engineered.Common;

namespace Welbetor.IA.daltaRix.ChronusENG.Services.Engineered.TagParameter
{

    /// <summary>
    /// Tag Parameter Row Surrogated.
    /// </summary>
    /// <seealso cref="IRowSurrogated" />
    [DataContract]
    [KnownType( typeof( TagParameterCellSurrogated ) )]
    [KnownType( typeof( ClassModuleId ) )]
    [KnownType( typeof( ApplicationModuleId ) )]
    public class TagParameterRowSurrogated : IRowSurrogated
    {
        /// <summary>Gets the module urp.</summary>
        /// <value>The urp.</value>
        [DataMember]
        public Rpr Path
        {
            get;
            private set;
        }

        /// <summary>Gets the cell dictionary.</summary>
        /// <value>The cell dictionary.</value>
        [DataMember]
        public IDictionary<string, ICellSurrogated> CellDic
        {
            get;
            private set;
        }

        /// <summary>Gets the module id.</summary>
        /// <value>The module id.</value>
        [DataMember]
        public GuidBase ModuleId
        {
            get;
            private set;
        }

        /// <summary>Gets the filed bus id.</summary>
        /// <value>The filed bus id.</value>
        [DataMember]
        public FunctionBlockId FbId
        {
            get;
            private set;
        }

        /// <summary>Initializes a new instance of the <see cref="TagParameterRowSurrogated"/> class.</summary>
        /// <param name="path">The urp.</param>
        /// <param name="fbId">The filed bus id.</param>
        public TagParameterRowSurrogated( Rpr path, FunctionBlockId fbId )
        {
            Path = path;
            // The module id is derived once from the path; changing Path later would not update
            // it, but the setter is private.
            ModuleId = PathParser.GetModuleId( path );
            FbId = fbId;
            // Starts empty; cells are added by callers, and the setter is private so the
            // dictionary is never replaced.
            CellDic = new Dictionary<string, Common.ICellSurrogated>();
        }
    }
}
