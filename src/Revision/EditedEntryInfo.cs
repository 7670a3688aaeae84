using System;
using System.Collections.Generic;
using System.Globalization;

namespace Welbetor.IA.daltaRix.ChronusENG.Services.Revision
{
    /// <summary>
    /// <see cref="IRevisionServiceAccessor.GetStatus(System.Collections.Generic.IList{Welbetor.IA.daltaRix.ChronusENG.Services.Revision.Urp},Welbetor.IA.daltaRix.ChronusENG.Services.Revision.Depth,Welbetor.IA.daltaRix.ChronusENG.Services.Revision.GetStatusOption)" />の結果となる<see cref="GetStatusResult.EditedItems" />の各要素クラスです。
    /// </summary>
    /// <remarks>目的は以下の通りです。
    /// <ul>
    /// <li>DCS設計データ編集情報エディタ上のファイルの編集状態種類の表示に利用します。</li>
    /// </ul>
    /// </remarks>
    public class EditedEntryInfo
    {
        /// <summary>
        /// RSプロジェクトパスを取得します。
        /// </summary>
        private readonly Rpr path_;

        /// <summary>
        /// ファイルの内容が変更された場合、 <see langword="True"/> を、それ以外の場合は <see langword="False"/> です。
        /// </summary>
        private readonly bool contentModified_;

        /// <summary>
        /// ファイルもしくはディレクトリのプロパティが変更された場合、 <see langword="True"/> を、それ以外の場合は <see langword="False"/> です。
        /// </summary>
        private readonly bool propertyModified_;

        /// <summary>
        /// RSプロジェクトパスを取得します。
        /// </summary>
        public Rpr Path
        {
            get { return path_; }
        }

        /// <summary>
        /// ファイルの内容が変更された場合、 <see langword="True"/> を、それ以外の場合は <see langword="False"/> です。
        /// </summary>
        public bool IsContentModified
        {
            get { return contentModified_; }
        }

        /// <summary>
        /// ファイルもしくはのプロパティが変更された場合、 <see langword="True"/> を、それ以外の場合は <see langword="False"/> です。
        /// </summary>
        public bool IsPropertyModified
        {
            get { return propertyModified_; }
        }

        /// <summary>
        /// コンストラクタです。
        /// </summary>
        /// <param name="path">リビジョン管理情報ファイルのパス</param>
        /// <param name="contentModified">ファイルの内容が変更された場合、 <see langword="True"/> を、それ以外の場合は <see langword="False"/></param>
        /// <param name="propertyModified">ファイルもしくはのプロパティが変更された場合、 <see langword="True"/> を、それ以外の場合は <see langword="False"/></param>
        public EditedEntryInfo(Rpr path, bool contentModified, bool propertyModified)
        {
            // path is not checked for null. Equals and GetHashCode both handle a null path.
            path_ = path;
            contentModified_ = contentModified;
            propertyModified_ = propertyModified;
        }

        /// <summary>
        /// コンストラクタです。ファイルの内容だけが変更されている場合に使用するとよいです。
        /// </summary>
        /// <param name="path">リビジョン管理情報ファイルのパス</param>
        public EditedEntryInfo(Rpr path)
            : this(path, true, false)
        {
        }

        /// <summary>
        /// 別のオブジェクトが現在のオブジェクトと等しいかどうかを示す値を返します。
        /// </summary>
        /// <param name="other">現在のオブジェクトと比較するオブジェクト</param>
        /// <returns>このオブジェクトが<paramref>other</paramref>と等しい場合は<see langword="true"/>、等しくない場合は<see langword="false"/></returns>
        public bool Equals(EditedEntryInfo other)
        {
            // A null other, and any object that is not an EditedEntryInfo (via Equals(object)),
            // counts as not equal.
            if (other == null)
            {
                return false;
            }

            // object.Equals is used so that two null paths compare equal without a
            // NullReferenceException.
            if (!object.Equals(path_, other.path_))
            {
                return false;
            }

            if (contentModified_ != other.contentModified_)
            {
                return false;
            }

            // Two entries are equal only when the path and both flags match. Use
            // EditedEntryInfoPathComparer to compare by path alone.
            return propertyModified_ == other.propertyModified_;
        }

        /// <summary>
        /// 別のオブジェクトが現在のオブジェクトと等しいかどうかを示す値を返します。
        /// </summary>
        /// <param name="obj">現在のオブジェクトと比較するオブジェクト</param>
        /// <returns>このオブジェクトが<paramref>obj</paramref>と等しい場合は<see langword="true"/>、等しくない場合は<see langword="false"/></returns>
        public override bool Equals(object obj)
        {
            var that = obj as EditedEntryInfo;
            return Equals(that);
        }

        /// <summary>
        /// このインスタンスのハッシュ コードを返します。
        /// </summary>
        /// <returns>このインスタンスのハッシュ コード</returns>
        public override int GetHashCode()
        {
            // The anonymous-type hash covers the same three fields as Equals, so equal instances
            // hash alike, including when the path is null.
            return new { path_, contentModified_, propertyModified_ }.GetHashCode();
        }

        /// <summary>
        ///  このインスタンスの値を表す System.String を返します。
        /// </summary>
        /// <returns>このインスタンスの値を表す System.String</returns>
        public override string ToString()
        {
            // The invariant culture keeps the text stable. For example, a path with only its
            // content changed prints as "path : (C=Modified P=-)".
            return string.Format(CultureInfo.InvariantCulture, "{0} : (C={1} P={2})", path_, contentModified_ ? "Modified" : "-", propertyModified_ ? "Modified" : "-");
        }
    }

    /// <summary>
    /// <see cref="EditedEntryInfo"/>のパスだけをみて等値判定する<see cref="IEqualityComparer{EditedEntryInfo}"/>です。
    /// </summary>
    public class EditedEntryInfoPathComparer : IEqualityComparer<EditedEntryInfo>
    {
        /// <summary>
        /// 指定したオブジェクトが等しいかどうかを判断します。
        /// </summary>
        /// <param name="x">比較対象の指定したオブジェクト1。</param>
        /// <param name="y">比較対象の指定したオブジェクト2。</param>
        /// <returns><paramref name="x" />と<paramref name="y" /> が等しい場合は true、それ以外の場合は false。</returns>
        public bool Equals(EditedEntryInfo x, EditedEntryInfo y)
        {
            // Unlike object.Equals, this returns false when both sides are null.
            if (x == null || y == null)
            {
                return false;
            }

            // The flags are ignored, so entries for the same path with different modification
            // kinds count as duplicates.
            return object.Equals(x.Path, y.Path);
        }

        /// <summary>
        /// 指定したオブジェクトのハッシュ コードを返します。
        /// </summary>
        /// <param name="obj">対象のオブジェクト。</param>
        /// <returns>指定したオブジェクトのハッシュ コード。</returns>
        public int GetHashCode(EditedEntryInfo obj)
        {
            // A null element throws here, so collections using this comparer must not contain
            // null.
            if (obj == null)
            {
                throw new ArgumentNullException("obj");
            }

            // If Path is null, this line throws a NullReferenceException.
            return obj.Path.GetHashCode();
        }
    }
}
