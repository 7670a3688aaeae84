/*
 * Represents the rights held on a node as a DataContract by splitting one AccessRights flag value
 * into separate booleans. The constructor derives every property from the single value it
 * receives, and the private setters keep the properties consistent with each other afterwards.
 */
using System;
using System.Runtime.Serialization;
using Welbetor.IA.daltaRix.ChronusENG.Services.Browse.AccessControl.Enums;

namespace Welbetor.IA.daltaRix.ChronusENG.Services.Browse.AccessControl
{
    /// <summary>
    /// ノードセキュリティを表す公開クラス。
    /// </summary>
    [DataContract]
    public class NodeSecurity : INodeSecurity
    {
        #region Properties

        /// <summary>
        /// フルコントロールがあるかどうかを取得する
        /// </summary>
        /// <value>フルコントロールがあるかどうか</value>
        [DataMember]
        public Boolean HasFullControl
        {
            get;
            private set;
        }

        /// <summary>
        /// 読み取り権限を保存するか
        /// </summary>
        /// <value>読み取り権限を保存するか</value>
        [DataMember]
        public Boolean HasReadRight
        {
            get;
            private set;
        }

        /// <summary>
        /// 書き込み権限を保存するか
        /// </summary>
        /// <value>書き込み権限を保存するか</value>
        [DataMember]
        public Boolean HasWriteRight
        {
            get;
            private set;
        }

        /// <summary>
        /// 追加権限を保存するか
        /// </summary>
        /// <value>追加権限を保存するか</value>
        [DataMember]
        public Boolean HasAddRight
        {
            get;
            private set;
        }

        /// <summary>
        /// 削除権限を保存するか
        /// </summary>
        /// <value>削除権限を保存するか</value>
        [DataMember]
        public Boolean HasDeleteRight
        {
            get;
            private set;
        }

        /// <summary>
        /// プロジェクトの設定を取得する
        /// </summary>
        /// <value>プロジェクトの設定</value>
        [DataMember]
        public AccessRights Setting
        {
            get;
            private set;
        }
        #endregion

        /// <summary>
        /// Initializes a new instance of the <see cref="NodeSecurity" /> class.
        /// </summary>
        /// <param name="right">The right.</param>
        public NodeSecurity(AccessRights right)
        {
            // Each flag is tested by masking, so other bits do not affect it. For Read|Write,
            // HasReadRight and HasWriteRight are true, and HasAddRight and HasDeleteRight are
            // false.
            this.HasReadRight = (right & AccessRights.Read) == AccessRights.Read;
            this.HasWriteRight = (right & AccessRights.Write) == AccessRights.Write;
            this.HasAddRight = (right & AccessRights.Add) == AccessRights.Add;
            this.HasDeleteRight = (right & AccessRights.Delete) == AccessRights.Delete;
            // Full control needs all four rights. In the Read|Write example it is false; only
            // values containing Read, Write, Add and Delete make it true.
            this.HasFullControl = this.HasReadRight & this.HasWriteRight & this.HasAddRight & this.HasDeleteRight;
            // Keeps the value exactly as given, including a combination that IsValid would reject.
            this.Setting = right;
        }
    }
}
