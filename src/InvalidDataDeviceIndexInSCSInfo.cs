/*
 * Describes a device index problem found in an IOM definition of an RS project, with equality over
 * that definition path and the project. ToString turns the definition path into a directory path
 * under the project name by keeping only the nodes after the first six. GetHashCode hashes that
 * text, while Equals and the == and != operators compare the two properties directly. The default
 * constructor sets both properties to instances built from an empty string.
 */
using System;
using System.Linq;
using System.IO;

namespace Welbetor.IA.daltaRix.ChronusENG.Services
{
    /// <summary>
    /// SCS内のデバイス番号無効情報DataInfoクラス。
    /// </summary>
    public class InvalidDataDeviceIndexInSCSInfo : IInvalidDataInfo
    {
        #region -*- Constructors -*-

        /// <summary>
        /// Initializes a new instance of the InvalidDataDeviceIndexInSCSInfo class.
        /// </summary>
        public InvalidDataDeviceIndexInSCSInfo()
        {
            this.IOMDefinitionPath = new Rpr(string.Empty);
            this.RSProject = new SystemProjectName(string.Empty);
        }

        /// <summary>
        /// Initializes a new instance of the InvalidDataDeviceIndexInSCSInfo class.
        /// </summary>
        /// <param name="iomDefinitionPath">IOMDefinitionパス情報</param>
        /// <param name="rsProject">RSプロジェクト情報</param>
        public InvalidDataDeviceIndexInSCSInfo(Rpr iomDefinitionPath, SystemProjectName rsProject)
        {
            // Nulls are refused per argument before either property is assigned.
            if (iomDefinitionPath == null) throw new ArgumentNullException("iomDefinitionPath");
            if (rsProject == null) throw new ArgumentNullException("rsProject");

            this.IOMDefinitionPath = iomDefinitionPath;
            this.RSProject = rsProject;
        }
        #endregion
        #region -*- Instance Methods -*-

        #region Override
        #region ToString Method

        /// <summary>
        /// ToString Method
        /// </summary>
        /// <returns>String.EMPTY or IODefinition Directory Path </returns>
        public override string ToString()
        {
            // A null property or an empty relative path gives the empty string, and all such
            // objects share one hash code.
            if ((this.IOMDefinitionPath == null) || (this.IOMDefinitionPath.RelativePath == string.Empty) || (this.RSProject == null))
            {
                return string.Empty;
            }

            // The first six nodes are dropped; with six or fewer nodes the sequence is empty.
            var nodes = this.IOMDefinitionPath.Nodes.Skip(6);

            // Example: remaining nodes A, B and file.x under project Proj give Proj\A\B\file.x,
            // and GetDirectoryName trims it to Proj\A\B. With no remaining nodes, the combined
            // path is just the project name, and GetDirectoryName of a name without a separator
            // returns an empty string.
            return Path.GetDirectoryName(Path.Combine(this.RSProject.Name, string.Join(Path.DirectorySeparatorChar.ToString(), nodes.ToArray())));
        }
        #endregion
        #region GetHashCode Method

        /// <summary>
        /// GetHashCode メソッド
        /// </summary>
        /// <returns>文字列のハッシュ</returns>
        public override int GetHashCode()
        {
            // The hash is the hash of the directory text, so it changes whenever either property
            // is replaced.
            return this.ToString().GetHashCode();
        }
        #endregion

        #region Equals Method

        /// <summary>
        /// Equals メソッド
        /// </summary>
        /// <param name="obj">object型の値</param>
        /// <returns>同じであるならばtrue、異なるならばfalse</returns>
        public override bool Equals(object obj)
        {
            // Null and objects of unrelated types compare unequal.
            InvalidDataDeviceIndexInSCSInfo info = obj as InvalidDataDeviceIndexInSCSInfo;
            if (ReferenceEquals(info, null))
            {
                return false;
            }

            bool isSameIOMDefinitionPath = false, isRSProject = false;
            // Two nulls match; otherwise the value's own Equals decides against the other side's
            // value.
            if (this.IOMDefinitionPath == null)
            {
                isSameIOMDefinitionPath = (info.IOMDefinitionPath == null);
            }
            else
            {
                isSameIOMDefinitionPath = this.IOMDefinitionPath.Equals(info.IOMDefinitionPath);
            }

            if (this.RSProject == null)
            {
                isRSProject = (info.RSProject == null);
            }
            else
            {
                isRSProject = this.RSProject.Equals(info.RSProject);
            }

            // Both the definition path and the project must match.
            return isSameIOMDefinitionPath && isRSProject;
        }
        #endregion
        #endregion
        #endregion

        #region -*- Instance Properties -*-

        /// <summary>
        /// IOMDefinitionパス情報を取得または設定します。
        /// </summary>
        public Rpr IOMDefinitionPath { get; set; }

        /// <summary>
        /// RSプロジェクト情報を取得または設定します。
        /// </summary>
        public SystemProjectName RSProject { get; set; }
        #endregion

        #region -*- Opetators -*-

        /// <summary>
        /// ==演算子のメソッド
        /// </summary>
        /// <param name="c1">InvalidDataDeviceIndexInSCSInfo型1</param>
        /// <param name="c2">InvalidDataDeviceIndexInSCSInfo型2</param>
        /// <returns>c1とc2が等しければtrue、等しくなければfalse</returns>
        public static bool operator ==(InvalidDataDeviceIndexInSCSInfo c1, InvalidDataDeviceIndexInSCSInfo c2)
        {
            // Same instance, or both null, is equal.
            if (ReferenceEquals(c1, c2))
            {
                return true;
            }

            // A null c1 against a non-null c2 is unequal; a null c2 with a non-null c1 falls to
            // Equals, which returns false.
            if (ReferenceEquals(c1, null))
            {
                return false;
            }

            return c1.Equals(c2);
        }

        /// <summary>
        /// !=演算子のメソッド
        /// </summary>
        /// <param name="c1">InvalidDataDeviceIndexInSCSInfo型1</param>
        /// <param name="c2">InvalidDataDeviceIndexInSCSInfo型2</param>
        /// <returns>c1とc2が等しければfalse、等しくなければtrue</returns>
        public static bool operator !=(InvalidDataDeviceIndexInSCSInfo c1, InvalidDataDeviceIndexInSCSInfo c2)
        {
            // Exact negation of ==.
            return !(c1 == c2);
        }
        #endregion
    }
}
