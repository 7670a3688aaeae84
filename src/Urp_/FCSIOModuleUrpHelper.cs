/*
 * Creates the URP for the IO module collection folder from the class folder path, independent of
 * any project, while CreateIOModuleUrpSet returns null for every name.
 */
namespace Welbetor.IA.daltaRix.ChronusENG.Services.Urp_
{
    using System;

    /// <summary>
    /// FCSIOM （IOモジュール)に関するURPへのヘルパクラスです。
    /// </summary>
    public class FCSIOModuleUrpHelper : IFCSIOModuleUrpHelper
    {
        /// <summary>
        /// IOモジュール集合フォルダ のURPを取得します。
        /// </summary>
        public Urp IOModule { get; private set; }

        /// <summary>
        /// IOモジュールフォルダのURPセットを作成します。
        /// </summary>
        /// <param name="ioModuleName">IOモジュールフォルダ名。</param>
        /// <returns>常にnull。</returns>
        public IFCSIOModuleUrpSet CreateIOModuleUrpSet(string ioModuleName)
        {
            // No set is built, so callers get null whatever ioModuleName is.
            return null;
        }

        /// <summary>
        /// FCSIオブジェクトのURPセットを作成します。
        /// </summary>
        /// <param name="urpHelper">URPを作成するURPヘルパ。</param>
        public FCSIOModuleUrpHelper(IUrpHelper urpHelper)
        {
            if (urpHelper == null)
            {
                throw new ArgumentNullException("urpHelper");
            }

            // Built once here; the private setter allows no later change from outside.
            this.IOModule = urpHelper.CreateUrp(FolderStructureDefinition.CLASS_FOLDER_PATH);
        }
    }
}
