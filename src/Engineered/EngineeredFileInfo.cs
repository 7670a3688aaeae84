/*
 * Describes one engineered file by its relative path, its change set and its state, and converts
 * that into a file token.
 */
using Welbetor.IA.daltaRix.ChronusENG.Services.Engineered.Common;
using System.Runtime.Serialization;

namespace Welbetor.IA.daltaRix.ChronusENG.Services.Engineered
{
    [DataContract]
    public class EngineeredFileInfo
    {
        [DataMember]
        public Rpr Path { get; set; }

        public EngineeredFileInfo(string relativePath) : this(new Rpr(relativePath))
        {
        }

        /// <summary>
        /// A file given only a path is treated as new, with change set 0 and state Added.
        /// </summary>
        public EngineeredFileInfo(Rpr rpr)
        {
            Path = rpr;
            this.ChangeSetId = new ChangeSetId(0L);
            State = Common.EngineeredFileState.Added;
        }

        public EngineeredFileInfo(string relativePath, long changeSetId) : this(new Rpr(relativePath), new ChangeSetId(changeSetId))
        {
        }

        /// <summary>
        /// A file given a change set is treated as already known, with state Unchanged.
        /// </summary>
        public EngineeredFileInfo(Rpr rpr, ChangeSetId changeSetId)
        {
            Path = rpr;
            this.ChangeSetId = changeSetId;
            State = Common.EngineeredFileState.Unchanged;
        }

        [DataMember]
        public ChangeSetId ChangeSetId { get; set; }

        [DataMember]
        public EngineeredFileState State { get; set; }

        public IFileToken ToFileToken()
        {
            // The token carries the path and the change set as a plain long.
            return new FileToken(Path, this.ChangeSetId.ToLong());
        }
    }
}
