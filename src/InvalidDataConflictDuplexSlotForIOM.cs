/*
 * Records one redundancy-target conflict: two IOM definition paths inside a VP project, with value
 * equality over those three properties. ToString turns both paths into display text through
 * FriendlyPath, one line each. GetHashCode is derived from that text, while Equals and the == and
 * != operators compare the three properties directly. The default constructor fills every property
 * with an instance built from an empty string, so a fresh object never takes the null early return
 * in ToString.
 */
using System;
using System.Text;

namespace Welbetor.IA.daltaRix.ChronusENG.Services
{
    /// <summary>
    /// 冗長先重複情報DataInfoクラス。
    /// system.vp内で参照されているEBDファイルの、
    /// 無効データに関する情報を保持します。
    /// </summary>
    public class InvalidDataConflictDuplexSlotForIOM : IInvalidDataInfo
    {
        /// <summary>
        /// InvalidDataConflictDuplexSlotForIOMクラスを初期化します。
        /// </summary>
        public InvalidDataConflictDuplexSlotForIOM()
        {
            // Empty-string instances rather than null, so a default object still goes through the
            // FriendlyPath branch of ToString and the non-null branches of Equals.
            this.VPProject = new SystemProjectName(string.Empty);
            DuplexIOMDefinitionPath = new Rpr(string.Empty);
            ConflictIOMDefinitionPath = new Rpr(string.Empty);
        }

        /// <summary>
        /// InvalidDataConflictDuplexSlotForIOMクラスを初期化します。
        /// </summary>
        /// <param name="vpProject">VPプロジェクト情報</param>
        /// <param name="duplexIOMDefinitionPath">冗長先IOMDefinitionパス情報</param>
        /// <param name="conflictIOMDefinitionPath">冗長先に指定されているIOMDefinitionパス情報</param>
        public InvalidDataConflictDuplexSlotForIOM(SystemProjectName vpProject, Rpr duplexIOMDefinitionPath, Rpr conflictIOMDefinitionPath)
        {
            // Each argument is rejected on null one at a time in parameter order, so the exception
            // names the first null argument and no property is assigned.
            if (vpProject == null) throw new ArgumentNullException("vpProject");
            if (duplexIOMDefinitionPath == null) throw new ArgumentNullException("duplexIOMDefinitionPath");
            if (conflictIOMDefinitionPath == null) throw new ArgumentNullException("conflictIOMDefinitionPath");

            this.VPProject = vpProject;
            this.DuplexIOMDefinitionPath = duplexIOMDefinitionPath;
            this.ConflictIOMDefinitionPath = conflictIOMDefinitionPath;
        }

        /// <summary>
        /// VPプロジェクト情報
        /// </summary>
        public SystemProjectName VPProject { get; set; }

        /// <summary>
        /// 冗長先IOMDefinitionパス情報
        /// </summary>
        public Rpr DuplexIOMDefinitionPath { get; set; }

        /// <summary>
        /// 冗長先に指定されているIOMDefinitionパス情報
        /// </summary>
        public Rpr ConflictIOMDefinitionPath { get; set; }

        /// <summary>
        /// ToString
        /// </summary>
        /// <returns>String</returns>
        public override string ToString()
        {
            // The properties have public setters, so null can still arrive after construction; any
            // null property gives the empty string, and all such objects then share the hash code
            // of the empty string.
            if (this.DuplexIOMDefinitionPath == null || this.ConflictIOMDefinitionPath == null || this.VPProject == null)
            {
                return string.Empty;
            }

            StringBuilder sb = new StringBuilder();

            // The duplex path comes first and the conflicting path second, each ended by
            // AppendLine, so the text always ends with a line break.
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
            // Each path is resolved against the current VPProject, and only the Parent of the
            // resulting FriendlyPath is kept.
            return new FriendlyPath(path, VPProject).Parent;
        }
        /// <summary>
        /// GetHashCode
        /// </summary>
        /// <returns>integer</returns>
        public override int GetHashCode()
        {
            // The hash follows the current property values through ToString, so changing a
            // property while the object is a dictionary key or in a hash set changes its hash.
            return this.ToString().GetHashCode();
        }

        /// <summary>
        /// Equals
        /// </summary>
        /// <param name="obj">obj value</param>
        /// <returns>equal or not</returns>
        public override bool Equals(object obj)
        {
            // The as-cast admits this type and its subclasses; any other object, or null, ends as
            // unequal here.
            InvalidDataConflictDuplexSlotForIOM info = obj as InvalidDataConflictDuplexSlotForIOM;
            if (ReferenceEquals(info, null))
            {
                return false;
            }

            bool isSameVpProject = false, isSameDuplexIOMDefinitionPath = false, isConflictIOMDefinitionPath = false;
            // A pair of values counts as equal when both are null, or when this side's value
            // accepts the other through its own Equals; a null on only one side never matches.
            if (this.VPProject == null)
            {
                isSameVpProject = (info.VPProject == null);
            }
            else
            {
                isSameVpProject = (this.VPProject.Equals(info.VPProject));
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

            // All three property comparisons must succeed; none of them decides alone.
            return isSameVpProject && isSameDuplexIOMDefinitionPath && isConflictIOMDefinitionPath;
        }

        /// <summary>
        /// op ==
        /// </summary>
        /// <param name="c1">InvalidDataConflictDuplexSlotForIOM object</param>
        /// <param name="c2">InvalidDataConflictDuplexSlotForIOM object</param>
        /// <returns>equal return true else return false</returns>
        public static bool operator ==(InvalidDataConflictDuplexSlotForIOM c1, InvalidDataConflictDuplexSlotForIOM c2)
        {
            // Two nulls, or the same instance, are equal without calling Equals.
            if (ReferenceEquals(c1, c2))
            {
                return true;
            }

            // Reaching here with c1 null means c2 is not null, so the result is false; a non-null
            // c1 with a null c2 goes to Equals, which returns false for null.
            if (ReferenceEquals(c1, null))
            {
                return false;
            }

            return c1.Equals(c2);
        }

        /// <summary>
        /// op !=
        /// </summary>
        /// <param name="c1">InvalidDataConflictDuplexSlotForIOM object</param>
        /// <param name="c2">InvalidDataConflictDuplexSlotForIOM object</param>
        /// <returns>!(c1 == c2)</returns>
        public static bool operator !=(InvalidDataConflictDuplexSlotForIOM c1, InvalidDataConflictDuplexSlotForIOM c2)
        {
            // Defined as the negation of == so the two operators can never disagree.
            return !(c1 == c2);
        }
    }
}
