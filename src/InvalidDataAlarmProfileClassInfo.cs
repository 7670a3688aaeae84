/*
 * Holds one invalid alarm-profile-class entry as a mutable value object with an alarm profile ID,
 * module ID, module name, tag name and alarm status. Equals compares all five fields one by one,
 * while GetHashCode is taken from the text that ToString builds. The == and != operators route
 * through Equals after handling shared references and null. The text uses only the module name,
 * tag name and status, so the two ID fields affect equality but not the hash.
 */
using System;
using Welbetor.IA.daltaRix.ChronusENG.Services.Engineered.AlarmAttribute;
using Welbetor.IA.daltaRix.ChronusENG.DataModel.Engineered.AlarmAttribute;

namespace Welbetor.IA.daltaRix.ChronusENG.Services
{
    /// <summary>
    /// 存在性のチェックで使用する無効データ情報を保持するクラスを定義します。
    /// </summary>
    public class InvalidDataAlarmProfileClassInfo : IInvalidDataInfo
    {
        /// <summary>
        /// クラスの新しいインスタンスを初期化します。
        /// </summary>
        public InvalidDataAlarmProfileClassInfo()
        {
            // The parameterless constructor leaves every field except the ID null, so ToString on
            // a fresh instance returns an empty string and its hash is that of the empty string.
            AlarmProfileId = new AlarmProfileId(Guid.Empty);
            ModuleId = null;
            ModuleName = null;
            TagName = null;
            AlarmStatus = null;
        }

        /// <summary>
        /// クラスの新しいインスタンスを初期化します。
        /// </summary>
        /// <param name="alarmProfileId">警報プロファイルID</param>
        /// <param name="moduleId">モジュールID</param>
        /// <param name="moduleName">モジュール名</param>
        /// <param name="tagName">タグ名</param>
        /// <param name="alarmStatus">アーラーム状態</param>
        public InvalidDataAlarmProfileClassInfo(AlarmProfileId alarmProfileId, ClassModuleId moduleId, ClassModuleName moduleName, TagName tagName, AlarmStatus alarmStatus)
        {
            // Only the alarm profile ID is required; module ID, module name, tag name and status
            // may be null and are stored as given.
            if (alarmProfileId == null)
            {
                throw new ArgumentNullException("alarmProfileId");
            }

            AlarmProfileId = alarmProfileId;
            ModuleId = moduleId;
            ModuleName = moduleName;
            TagName = tagName;
            AlarmStatus = alarmStatus;
        }

        /// <summary>
        /// 警報プロファイルIDに対するプロパティを保持するクラスのプロパティを取得または設定します。
        /// <value>警報プロファイルID</value>
        /// </summary>
        public AlarmProfileId AlarmProfileId { get; set; }

        /// <summary>
        /// モジュールIDに対するプロパティを保持するクラスのプロパティを取得または設定します。
        /// <value>モジュールID</value>
        /// </summary>
        public ClassModuleId ModuleId { get; set; }

        /// <summary>
        /// モジュール名に対するプロパティを保持するクラスのプロパティを取得または設定します。
        /// <value>モジュール名</value>
        /// </summary>
        public ClassModuleName ModuleName { get; set; }

        /// <summary>
        /// タグ名に対するプロパティを保持するクラスのプロパティを取得または設定します。
        /// <value>タグ名</value>
        /// </summary>
        public TagName TagName { get; set; }

        /// <summary>
        /// アーラーム状態に対するプロパティを保持するクラスのプロパティを取得または設定します。
        /// <value>アーラーム状態</value>
        /// </summary>
        public AlarmStatus AlarmStatus { get; set; }

        #region method

        /// <summary>
        /// このインスタンスの値を表す文字列を返します。
        /// </summary>
        /// <returns>このインスタンスの数値を等価の毛目列形式で表したものを返します。</returns>
        public override string ToString()
        {
            // A missing part, including a null Name or Status inside a present object, yields an
            // empty string instead of an exception. AlarmProfileId is checked here although it
            // never appears in the output, and ModuleId is not checked.
            if (AlarmProfileId == null ||
                ModuleName == null || ModuleName.Name == null ||
                TagName == null || TagName.Name == null ||
                AlarmStatus == null || AlarmStatus.Status == null)
            {
                return string.Empty;
            }
            // For module name M1, tag name T1 and status HH this returns M1/T1.HH.
            return string.Format("{0}/{1}.{2}", ModuleName.Name, TagName.Name, AlarmStatus.Status);
        }

        /// <summary>
        /// このインスタンスの値を表すハッシュコードを返します。
        /// </summary>
        /// <returns>このインスタンスのハッシュコードを返します。</returns>
        public override int GetHashCode()
        {
            // The hash is recomputed from the current property values on each call, so changing a
            // property changes the hash. Two instances that differ only in AlarmProfileId or
            // ModuleId get the same hash.
            return ToString().GetHashCode();
        }

        /// <summary>
        /// このインスタンスと指定したオブジェクトが等しいかどうかを示す値を返します。
        /// </summary>
        /// <returns>このインスタンスと指定したオブジェクトが等しい場合は true、それ以外の場合は false。</returns>
        public override bool Equals(object obj)
        {
            // Because of the as cast, Equals returns false for null and for any object that is not
            // this type or a subclass of it.
            InvalidDataAlarmProfileClassInfo c = obj as InvalidDataAlarmProfileClassInfo;
            if (c == null)
            {
                return false;
            }

            bool e = false;
            bool h = false;
            bool i = false;
            bool l = false;
            bool n = false;

            // In each field comparison two nulls match, a null on one side only is a mismatch, and
            // otherwise the field type's own Equals decides.
            if (AlarmProfileId == null)
            {
                e = (c.AlarmProfileId == null);
            }
            else
            {
                e = AlarmProfileId.Equals(c.AlarmProfileId);
            }

            if (ModuleId == null)
            {
                h = (c.ModuleId == null);
            }
            else
            {
                h = ModuleId.Equals(c.ModuleId);
            }

            if (ModuleName == null)
            {
                i = (c.ModuleName == null);
            }
            else
            {
                i = ModuleName.Equals(c.ModuleName);
            }

            if (TagName == null)
            {
                l = (c.TagName == null);
            }
            else
            {
                l = TagName.Equals(c.TagName);
            }

            if (AlarmStatus == null)
            {
                n = (c.AlarmStatus == null);
            }
            else
            {
                n = AlarmStatus.Equals(c.AlarmStatus);
            }

            // Every field's comparison has already run before the results are combined, and all
            // five must match.
            return e && h && i && l && n;
        }

        /// <summary>
        /// 2つのインスタンスが等しいかどうかを判断します。
        /// </summary>
        /// <returns>2つのインスタンスが等しい場合は true、それ以外の場合は false。</returns>
        public static bool operator ==(InvalidDataAlarmProfileClassInfo c1, InvalidDataAlarmProfileClassInfo c2)
        {
            // The object casts force a reference comparison, which keeps the operator from calling
            // itself; this branch also treats two null operands as equal.
            if ((object)c1 == (object)c2)
            {
                return true;
            }
            // A null left operand against a non-null right one is unequal; a null right operand
            // reaches Equals, which returns false for it.
            if ((object)c1 == null)
            {
                return false;
            }

            return c1.Equals(c2);
        }

        /// <summary>
        /// 2つのインスタンスが等しくないかどうかを判断します。
        /// </summary>
        /// <returns>2つのインスタンスが等しくない場合は true、それ以外の場合は false。</returns>
        public static bool operator !=(InvalidDataAlarmProfileClassInfo c1, InvalidDataAlarmProfileClassInfo c2)
        {
            return !(c1 == c2);
        }

        #endregion
    }
}
