/*
 * Holds one conflict between two SIOM definition paths used as redundancy targets inside an RS
 * project, and gives it value equality over the project and both paths. ToString renders the two
 * paths through FriendlyPath resolved against RSProject, one per line. GetHashCode hashes that
 * text, while Equals and the operators compare the three properties one by one. The default
 * constructor uses empty-string instances instead of null, so ToString on a fresh object still
 * builds path text.
 */
using System;
using System.Text;

namespace Welbetor.IA.daltaRix.ChronusENG.Services
{
    /// <summary>
    /// 冗長先SIOM重複情報DataInfoクラス。
    /// system.rs内で参照されているEBDファイルの、
    /// 無効データに関する情報を保持します。
    /// </summary>
    public class InvalidDataConflictDuplexSlotForSIOM : IInvalidDataInfo
    {
        /// <summary>
        /// Initializes a new instance of the InvalidDataConflictDuplexSlotForSIOM class.
        /// </summary>
        public InvalidDataConflictDuplexSlotForSIOM()
        {
            // Non-null empty instances keep ToString and Equals off their null branches for a
            // default-constructed object.
            this.RSProject = new SystemProjectName(string.Empty);
            DuplexIOMDefinitionPath = new Rpr(string.Empty);
            ConflictIOMDefinitionPath = new Rpr(string.Empty);
        }

        /// <summary>
        /// Initializes a new instance of the InvalidDataConflictDuplexSlotForSIOM class.
        /// </summary>
        /// <param name="rsProject">RSプロジェクト情報</param>
        /// <param name="duplexIOMDefinitionPath">冗長先SIOMDefinitionパス情報</param>
        /// <param name="conflictIOMDefinitionPath">冗長先に指定されているSIOMDefinitionパス情報</param>
        public InvalidDataConflictDuplexSlotForSIOM(SystemProjectName rsProject, Rpr duplexIOMDefinitionPath, Rpr conflictIOMDefinitionPath)
        {
            // Null arguments are refused in parameter order before any property is set, so the
            // exception names the first null one.
            if (rsProject == null) throw new ArgumentNullException("rsProject");
            if (duplexIOMDefinitionPath == null) throw new ArgumentNullException("duplexIOMDefinitionPath");
            if (conflictIOMDefinitionPath == null) throw new ArgumentNullException("conflictIOMDefinitionPath");

            // The references are stored as passed; the setters stay public, so callers can still
            // replace them later.
            this.RSProject = rsProject;
            this.DuplexIOMDefinitionPath = duplexIOMDefinitionPath;
            this.ConflictIOMDefinitionPath = conflictIOMDefinitionPath;
        }

        /// <summary>
        /// RSプロジェクト情報
        /// </summary>
        public SystemProjectName RSProject { get; set; }

        /// <summary>
        /// 冗長先SIOMDefinitionパス情報
        /// </summary>
        public Rpr DuplexIOMDefinitionPath { get; set; }

        /// <summary>
        /// 冗長先に指定されているSIOMDefinitionパス情報
        /// </summary>
        public Rpr ConflictIOMDefinitionPath { get; set; }

        /// <summary>
        /// ToString
        /// </summary>
        /// <returns>String</returns>
        public override string ToString()
        {
            // A null in any of the three settable properties yields the empty string, which also
            // makes every such object hash alike.
            if ((this.DuplexIOMDefinitionPath == null) || (this.ConflictIOMDefinitionPath == null) || (this.RSProject == null))
            {
                return string.Empty;
            }

            StringBuilder sb = new StringBuilder();

            // Output order is fixed: the duplex path line, then the conflicting path line, each
            // with its own trailing line break.
            sb.AppendLine(GetFriendlyPath(this.DuplexIOMDefinitionPath));
            sb.AppendLine(GetFriendlyPath(this.ConflictIOMDefinitionPath));

            return sb.ToString();
        }

        /// <summary>
        /// 各パスを分かりやすいパスに変換し取得します。
        /// </summary>
        /// <param name="path">指定されたパス</param>
        /// <returns>表示可能なパス</returns>
        private string GetFriendlyPath(Rpr path)
        {
            // Only the Parent of the FriendlyPath built from the path and RSProject is shown, not
            // the full path.
            return new FriendlyPath(path, RSProject).Parent;
        }

        /// <summary>
        /// GetHashCode
        /// </summary>
        /// <returns>integer</returns>
        public override int GetHashCode()
        {
            // Derived from ToString, so the hash changes whenever RSProject or either path is
            // replaced.
            return this.ToString().GetHashCode();
        }

        /// <summary>
        /// Equals
        /// </summary>
        /// <param name="obj">obj value</param>
        /// <returns>equal or not</returns>
        public override bool Equals(object obj)
        {
            // Anything that is not this type or a subclass, null included, compares unequal.
            InvalidDataConflictDuplexSlotForSIOM info = obj as InvalidDataConflictDuplexSlotForSIOM;
            if (ReferenceEquals(info, null))
            {
                return false;
            }

            bool isSameRSProject = false, isSameDuplexIOMDefinitionPath = false, isConflictIOMDefinitionPath = false;
            // Null on this side matches only null on the other side; otherwise the value's own
            // Equals decides, so a null argument is passed to it unchanged.
            if (this.RSProject == null)
            {
                isSameRSProject = (info.RSProject == null);
            }
            else
            {
                isSameRSProject = (this.RSProject.Equals(info.RSProject));
            }

            if (this.DuplexIOMDefinitionPath == null)
            {
                isSameDuplexIOMDefinitionPath = (info.DuplexIOMDefinitionPath == null);
            }
            else
            {
                isSameDuplexIOMDefinitionPath = this.DuplexIOMDefinitionPath.Equals(info.DuplexIOMDefinitionPath);
            }

            if (this.ConflictIOMDefinitionPath == null)
            {
                isConflictIOMDefinitionPath = (info.ConflictIOMDefinitionPath == null);
            }
            else
            {
                isConflictIOMDefinitionPath = this.ConflictIOMDefinitionPath.Equals(info.ConflictIOMDefinitionPath);
            }

            // Equality needs the project and both paths to match together.
            return isSameRSProject && isSameDuplexIOMDefinitionPath && isConflictIOMDefinitionPath;
        }

        /// <summary>
        /// op ==
        /// </summary>
        /// <param name="c1">InvalidDataConflictDuplexSlotForSIOM object</param>
        /// <param name="c2">InvalidDataConflictDuplexSlotForSIOM object</param>
        /// <returns>equal return true else return false</returns>
        public static bool operator ==(InvalidDataConflictDuplexSlotForSIOM c1, InvalidDataConflictDuplexSlotForSIOM c2)
        {
            // Same reference, including both null, is equal at once.
            if (ReferenceEquals(c1, c2))
            {
                return true;
            }

            // Only a null c1 with a non-null c2 reaches this branch; a null c2 with a non-null c1
            // is left to Equals, which returns false for it.
            if (ReferenceEquals(c1, null))
            {
                return false;
            }

            return c1.Equals(c2);
        }

        /// <summary>
        /// op !=
        /// </summary>
        /// <param name="c1">InvalidDataConflictDuplexSlotForSIOM object</param>
        /// <param name="c2">InvalidDataConflictDuplexSlotForSIOM object</param>
        /// <returns>!(c1 == c2)</returns>
        public static bool operator !=(InvalidDataConflictDuplexSlotForSIOM c1, InvalidDataConflictDuplexSlotForSIOM c2)
        {
            // Kept as the exact negation of ==.
            return !(c1 == c2);
        }
    }
}
