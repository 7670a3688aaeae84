/*
 * Wraps an SCS I/O module info together with a PROFINET URP set. The name, generation statuses and
 * related URP set are read through from the wrapped object on every access, and only the PROFINET
 * set is stored here.
 */
using System.Collections.Generic;
using Welbetor.IA.daltaRix.ChronusENG.Services.Util.Argument;
using Welbetor.IA.daltaRix.ChronusENG.Services.Urp_;

namespace Welbetor.IA.daltaRix.ChronusENG.Services.Browse.System
{
    /// <summary>
    ///   PROFINET SCS I/O モジュール情報クラス。
    /// </summary>
    public class SCSIOModuleInfoForProfinet : ISCSIOModuleInfoForProfinet
    {
        #region フィールド

        /// <summary>
        ///   SCS I/O モジュール情報。
        /// </summary>
        private ISCSIOModuleInfo ioModuleInfo_;

        #endregion

        #region プロパティ

        /// <inheritdoc/>
        public string Name
        {
            // There is no null check here. The getters rely on the constructor's check of
            // ioModuleInfo.
            get { return this.ioModuleInfo_.Name; }
        }

        /// <inheritdoc/>
        public IDictionary<Urp, string> GenerationStatuses
        {
            // Returns whatever the wrapped object returns, with no copy made here, so each read
            // reflects that object's current state.
            get { return this.ioModuleInfo_.GenerationStatuses; }
        }

        /// <inheritdoc/>
        public ISCSIOModuleUrpSet RelatedUrpSet
        {
            get { return this.ioModuleInfo_.RelatedUrpSet; }
        }

        /// <inheritdoc/>
        public IProfinetUrpSet ProfinetUrpSet { get; private set; }

        #endregion

        #region メソッド

        /// <summary>
        ///   コンストラクタ。
        /// </summary>
        /// <param name="ioModuleInfo">SCS I/O モジュール情報。</param>
        /// <param name="profinetUrpSet">PROFINET URP ファイル設定。</param>
        public SCSIOModuleInfoForProfinet(
            ISCSIOModuleInfo ioModuleInfo,
            IProfinetUrpSet profinetUrpSet)
        {
            // Both arguments are checked before either is stored, so a failed check leaves no
            // half-built object.
            ArgumentChecker.CheckNull(ioModuleInfo, "ioModuleInfo");
            ArgumentChecker.CheckNull(profinetUrpSet, "profinetUrpSet");

            this.ioModuleInfo_ = ioModuleInfo;
            this.ProfinetUrpSet = profinetUrpSet;
        }

        #endregion
    }
}
