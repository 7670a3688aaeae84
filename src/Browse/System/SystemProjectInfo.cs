using System;
using Welbetor.IA.daltaRix.ChronusENG.Services.Urp_;

namespace Welbetor.IA.daltaRix.ChronusENG.Services.Browse.System
{
    /// <summary>
    /// システムプロジェクト情報クラスです。
    /// </summary>
    public class SystemProjectInfo : ISystemProjectInfo
    {
        #region ISystemProjectInfo プロパティ

        /// <summary>
        /// プロジェクトのIDを取得、または設定します。
        /// </summary>
        public SystemProjectId Id { get; private set; }
        
        /// <summary>
        /// プロジェクト名を取得、または設定します。
        /// </summary>
        public SystemProjectName Name { get; private set; }

        /// <summary>
        /// プロジェクトのコメントを取得、または設定します。
        /// </summary>
        public string Comment { get; private set; }

        /// <summary>
        /// 場所を取得、または設定します。
        /// </summary>
        public string LocationOfSystemProject { get; private set; }
        
        /// <summary>
        /// 関連するURP を取得、または設定します。
        /// </summary>
        public ISystemProjectUrpSet RelatedUrpSet { get; private set; }
        #endregion

        #region コンストラクタ

        /// <summary>
        /// コンストラクタです。
        /// </summary>
        /// <param name="id">プロジェクトのID。</param>
        /// <param name="name">プロジェクトの名前。</param>
        /// <param name="comment">プロジェクトのコメント。</param>
        /// <param name="location">プロジェクトのファイルパス。</param>
        /// <param name="urpSet">URP セット。</param>
        public SystemProjectInfo(SystemProjectId id, SystemProjectName name, string comment, string location, ISystemProjectUrpSet urpSet)
        {
            // Stored as given with no null checks; Equals and GetHashCode depend on Id being set.
            this.Id = id;
            this.Name = name;
            this.Comment = comment;
            this.LocationOfSystemProject = location;
            this.RelatedUrpSet = urpSet;
        }
        #endregion

        #region public メソッド

        /// <summary>
        /// 指定したオブジェクトが現在のオブジェクトと等しいかどうかを返します。
        /// </summary>
        /// <param name="obj">現在のオブジェクトと比較するオブジェクト。</param>
        /// <returns> 指定したオブジェクトが現在のオブジェクトと等しい場合は true。それ以外の場合は false。</returns>
        public override bool Equals(object obj)
        {
            // Equal only to another SystemProjectInfo with the same Id. An RSSystemProjectInfo
            // with that Id is not equal.
            var item = obj as SystemProjectInfo;
            if (item == null)
            {
                return false;
            }

            return this.Id.Equals(item.Id);
        }

        /// <summary>
        /// このインスタンスのハッシュ コードを返します。
        /// </summary>
        /// <returns>このインスタンスのハッシュ コード。</returns>
        public override int GetHashCode()
        {
            return this.Id.GetHashCode();
        }
        #endregion
    }
}
