/*
 * Abstract base for IOM conflict records. Each record holds a project, the position where the
 * conflict was found and a list of source paths. ToString renders the position and every path
 * through FriendlyPath as "position from path1, path2". Equality requires the same concrete type,
 * an equal project and position, and equivalent path lists, while the hash uses only project and
 * position. A static helper turns definition paths into their parent paths for building that list.
 */
namespace Welbetor.IA.daltaRix.ChronusENG.Services
{
    using System;
    using System.Collections.Generic;
    using System.Globalization;
    using System.Linq;
    using Welbetor.IA.daltaRix.ChronusENG.Services.Browse;
    using Welbetor.IA.daltaRix.ChronusENG.Services.Util.Argument;
    using Welbetor.IA.daltaRix.ChronusENG.Services.Util.Collection;

    /// <summary>
    /// 無効データのDataInfoの基底クラス。
    /// </summary>
    public abstract class InvalidDataInfoBaseForIOM : IInvalidDataInfo
    {
        /// <summary>
        /// Initializes a new instance of the InvalidDataInfoBaseForIOM class.
        /// </summary>
        protected InvalidDataInfoBaseForIOM()
        {
            // Defaults are non-null, so ToString formats an empty path list and an empty Rpr
            // instead of returning early.
            this.Project = new SystemProjectName(string.Empty);
            this.ConflictPosition = new Rpr();
            this.Paths = new List<Rpr>();
        }

        /// <summary>
        /// Initializes a new instance of the InvalidDataInfoBaseForIOM class.
        /// </summary>
        /// <param name="project">プロジェクト情報</param>
        /// <param name="conflictPosition">重複箇所情報</param>
        /// <param name="paths">重複元パス情報</param>
        protected InvalidDataInfoBaseForIOM(SystemProjectName project, Rpr conflictPosition, IList<Rpr> paths)
        {
            // Validation happens before any assignment.
            ArgumentChecker.CheckNull(project, "project");
            ArgumentChecker.CheckNull(conflictPosition, "conflictPosition");
            ArgumentChecker.CheckNull(paths, "paths");

            this.Project = project;
            this.ConflictPosition = conflictPosition;
            // The list reference is stored as given. Later changes by the caller show up in
            // ToString and Equals.
            this.Paths = paths;
        }

        /// <summary>
        /// プロジェクト情報を取得または設定します。
        /// </summary>
        public SystemProjectName Project { get; set; }

        /// <summary>
        /// 重複箇所情報を取得または設定します。
        /// </summary>
        public Rpr ConflictPosition { get; set; }

        /// <summary>
        /// 重複先パス情報を取得または設定します。
        /// </summary>
        public IList<Rpr> Paths { get; set; }

        /// <summary>
        /// インスタンスをテキスト形式で表示する。
        /// </summary>
        /// <returns>テキスト形式</returns>
        public override string ToString()
        {
            // A null project, position or list gives the empty string; an empty list gives
            // "position from " followed by nothing.
            if ((this.Paths == null) || (this.ConflictPosition == null) || (this.Project == null))
            {
                return string.Empty;
            }
            string conflictLocation = this.GetFriendlyPath(this.ConflictPosition);
            // Paths keep their list order in the text, separated by a comma and a space.
            string paths = string.Join(", ", this.Paths.Select(x => this.GetFriendlyPath(x)).ToArray());
            
            return string.Format(CultureInfo.InvariantCulture, "{0} from {1}", conflictLocation, paths);
        }

        private string GetFriendlyPath(Rpr path)
        {
            // Unlike the duplex-slot records, this keeps the full FriendlyPath.Path rather than
            // its Parent.
            return new FriendlyPath(path, this.Project).Path;
        }

        /// <summary>
        /// equalsのサポートメソッド。
        /// GetHashCodeのオーバーライド。
        /// </summary>
        /// <returns>ハッシュ値</returns>
        public override int GetHashCode()
        {
            // Paths are left out of the hash, so records differing only in their paths collide;
            // that is allowed because Equals still compares the paths. The multiply by 397 keeps
            // swapped project and position hashes from cancelling out.
            int hash = this.Project == null ? 0 : this.Project.GetHashCode();
            return (hash * 397) ^ (this.ConflictPosition == null ? 0 : this.ConflictPosition.GetHashCode());
        }

        /// <summary>
        /// equalsのサポートメソッド。
        /// Equalsのオーバーライド。
        /// </summary>
        /// <param name="obj">object型の値</param>
        /// <returns>同じならばtrue、異なるならばfalse。</returns>
        public override bool Equals(object obj)
        {
            if (obj == null)
            {
                return false;
            }

            // An exact runtime type match is required, so two different subclasses with the same
            // data are never equal.
            if (!this.GetType().Equals(obj.GetType()))
            {
                return false;
            }

            // The type check above guarantees this cast succeeds.
            InvalidDataInfoBaseForIOM info = obj as InvalidDataInfoBaseForIOM;

            // object.Equals treats two nulls as equal and a single null as unequal.
            if (!object.Equals(this.Project, info.Project))
            {
                return false;
            }

            if (!object.Equals(this.ConflictPosition, info.ConflictPosition))
            {
                return false;
            }

            // When both lists exist, EnumeratorHelper.AreEquivalent alone decides the result.
            if (this.Paths != null && info.Paths != null)
            {
                return EnumeratorHelper.AreEquivalent(this.Paths, info.Paths);
            }

            // Two null lists are equal; a null list against a non-null one is not.
            return this.Paths == null && info.Paths == null;
        }

        /// <summary>
        /// 本クラスの等価演算子
        /// </summary>
        /// <param name="c1">インスタンス</param>
        /// <param name="c2">インスタンス</param>
        /// <returns>等しい場合はtrue、それ以外はfalse</returns>
        public static bool operator ==(InvalidDataInfoBaseForIOM c1, InvalidDataInfoBaseForIOM c2)
        {
            // Same reference, or both null, is equal.
            if (ReferenceEquals(c1, c2))
            {
                return true;
            }

            // A null c1 with a non-null c2 is unequal; a null c2 is rejected by Equals.
            if (ReferenceEquals(c1, null))
            {
                return false;
            }

            return c1.Equals(c2);
        }

        /// <summary>
        /// 本クラスの等価演算子
        /// </summary>
        /// <param name="c1">インスタンス</param>
        /// <param name="c2">インスタンス</param>
        /// <returns>等しくない場合はtrue、それ以外はfalse</returns>
        public static bool operator !=(InvalidDataInfoBaseForIOM c1, InvalidDataInfoBaseForIOM c2)
        {
            // Exact negation of ==.
            return !(c1 == c2);
        }

        /// <summary>
        /// IOMDefinitionのパスを格納したRpr型のリストから1つ上のファイルパスを生成し返す
        /// </summary>
        /// <param name="paths">IOMDefinitionのパスを格納したRpr型のリスト</param>
        /// <returns>引数のパスから1つ上のファイルパスを格納したRpr型のリスト</returns>
        public static IList<Rpr> GetParentPaths(IEnumerable<Rpr> paths)
        {
            // A null sequence is refused; an empty one goes to the else branch and returns an
            // empty list.
            ArgumentChecker.CheckNull(paths, "paths");

            List<Rpr> parents = new List<Rpr>();
            // With exactly one input, that path's parent is returned directly.
            if (paths.Count() == 1)
            {
                // ファイル数が1つの場合
                parents.Add(paths.First().GetParent());
            }
            else
            {
                // ファイル数が1つ以外の場合
                // 同じファイルパスが存在する可能性があるので、重複排除を行う
                var comparedParents = paths.Distinct();
                // Duplicates are removed among the input paths, not the parents, so two different
                // files in one folder still give that folder twice.
                foreach (var parent in comparedParents)
                {
                    parents.Add(parent.GetParent());
                }
            }
            return parents;
        }
    }
}
