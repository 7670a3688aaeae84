/*
 * Holds a group module ID together with the module allocation details chosen for it, and compares
 * two such holders by content. Parse builds one from the data-model object of the same name,
 * wrapping every detail ID as an ApplicationModuleId and the group ID as a
 * GroupApplicationModuleId. Equals checks the group ID, then the detail count, then that each
 * detail of this instance matches exactly one detail of the other. GetHashCode uses only the group
 * ID, which keeps it consistent with that comparison.
 */
namespace Welbetor.IA.daltaRix.ChronusENG.Services.Browse.Module
{
    using Util.Argument;
    using global::System;
    using global::System.Collections.Generic;
    using global::System.Diagnostics;
    using global::System.Linq;
    using global::System.Runtime.Serialization;

    /// <summary>
    /// モジュール割り付け情報(モジュール情報シートにおいて、「固定=> 個数」リストで選択された情報)を表すクラスです。
    /// </summary>
    [DataContract]
    [KnownType(typeof(GroupClassModuleId))]
    [KnownType(typeof(GroupApplicationModuleId))]
    [DebuggerDisplay("GroupModuleId：{GroupModuleId}")]
    public class ModuleAllocationInfo : IEquatable<ModuleAllocationInfo>
    {
        #region Property

        /// <summary>
        /// グループモジュールの ID を取得します。
        /// </summary>
        /// <value>グループモジュールの ID。</value>
        [DataMember]
        public GuidBase GroupModuleId { get; private set; }

        /// <summary>
        /// モジュール割り付け情報の一覧を取得します。
        /// </summary>
        /// <value>モジュール割り付け情報の一覧。</value>
        [DataMember]
        public IEnumerable<ModuleAllocationDetail> ModuleAllocationDetails { get; private set; }
        #endregion

        #region Constructor

        /// <summary>
        /// ModuleAllocationInfo クラスの新しいインスタンスを初期化します。
        /// </summary>
        /// <param name="groupModuleId">グループモジュールの ID。</param>
        /// <param name="moduleAllocationDetails">モジュール割り付け情報の一覧。</param>
        public ModuleAllocationInfo(
            GuidBase groupModuleId,
            IEnumerable<ModuleAllocationDetail> moduleAllocationDetails)
        {
            ArgumentChecker.CheckNull(groupModuleId, "groupModuleId");
            ArgumentChecker.CheckNull(moduleAllocationDetails, "moduleAllocationDetails");

            this.GroupModuleId = groupModuleId;
            // The sequence is kept as passed, not copied. If it is a lazy sequence, it is
            // evaluated again each time it is enumerated, including by Equals.
            this.ModuleAllocationDetails = moduleAllocationDetails;
        }
        #endregion

        #region Static Method

        /// <summary>
        /// データモデルのインスタンスをモジュール割り付け情報に変換します。
        /// </summary>
        /// <param name="value">変換する値。</param>
        /// <returns>モジュール割り付け情報のインスタンス。</returns>
        public static ModuleAllocationInfo Parse(DataModel.Modules.ModuleAllocationInfo value)
        {
            ArgumentChecker.CheckNull(value, "value");

            // Select is deferred, so the projection runs again on every enumeration of the details
            // and yields new ModuleAllocationDetail objects each time; matching in Equals
            // therefore goes through ModuleAllocationDetail.Equals on those objects.
            var moduleAllocationDetails = value.ModuleAllocationDetails.Select(
                    x =>
                    {
                        return new ModuleAllocationDetail(new ApplicationModuleId(x.ID), x.GroupNumber, x.GroupDescription);
                    });

            // Parse only produces application-module IDs; group and detail IDs of the class-module
            // kinds reach this type only through the constructor.
            return new ModuleAllocationInfo(new GroupApplicationModuleId(value.GroupModuleId), moduleAllocationDetails);
        }
        #endregion

        #region Override

        /// <summary>
        /// 比較します。
        /// </summary>
        /// <param name="obj">比較対象。</param>
        /// <returns>指定したオブジェクトと similar の場合　true、それ以外　false 。</returns>
        public override bool Equals(object obj)
        {
            // A null argument or one of another type gives null here, and the typed overload turns
            // that into false.
            var other = obj as ModuleAllocationInfo;
            return this.Equals(other);
        }

        /// <summary>
        /// 比較します。
        /// </summary>
        /// <param name="other">比較対象。</param>
        /// <returns>指定したオブジェクトと similar の場合　true、それ以外　false 。</returns>
        public bool Equals(ModuleAllocationInfo other)
        {
            if (other == null)
            {
                return false;
            }

            if (!this.GroupModuleId.Equals(other.GroupModuleId))
            {
                return false;
            }

            // Count() enumerates each sequence once, and a difference in length ends the
            // comparison before any element is matched.
            if (this.ModuleAllocationDetails.Count() != other.ModuleAllocationDetails.Count())
            {
                return false;
            }

            // 他のコレクションの中に同じ要素が存在するか。
            foreach (var target in this.ModuleAllocationDetails)
            {
                // Each detail must match exactly once. For example, this {A, B} against other {A,
                // A} passes the count check, but target A matches twice in other, so the result is
                // false.
                if (other.ModuleAllocationDetails.Where(x => x.Equals(target)).Count() != 1)
                {
                    return false;
                }
            }

            return true;
        }

        /// <summary>
        /// ハッシュコードを返します。
        /// </summary>
        /// <returns>ハッシュコード。</returns>
        public override int GetHashCode()
        {
            // Only the group ID is hashed, so two instances that Equals treats as equal return
            // the same hash code.
            return this.GroupModuleId.GetHashCode();
        }
        #endregion
    }
}
