/*
 * Carries the project name and version for SCS-IDefine output, built either from two strings or
 * from a cache object through Parse.
 */
using Welbetor.IA.daltaRix.ChronusENG.Services.Browse.System.Cache;
using Welbetor.IA.daltaRix.ChronusENG.Services.Util.Argument;

namespace Welbetor.IA.daltaRix.ChronusENG.Services.Browse.System
{
    /// <summary>
    ///   SCS-IDefine 出力設定の情報クラス。
    /// </summary>
    public class SCSIDefineOutputConfiguration : ISCSIDefineOutputConfiguration
    {
        #region プロパティ

        /// <summary>
        ///   プロジェクト名。
        /// </summary>
        public string ProjectName { get; private set; }

        /// <summary>
        ///   バージョン。
        /// </summary>
        public string Version { get; private set; }

        #endregion

        #region メソッド

        /// <summary>
        ///   オブジェクトを初期化します。
        /// </summary>
        /// <param name="projectName">プロジェクト名</param>
        /// <param name="version">バージョン</param>
        public SCSIDefineOutputConfiguration(string projectName, string version)
        {
            // Only CheckNull is applied to these two strings, not the CheckNullOrEmpty used for
            // some names elsewhere in this namespace.
            ArgumentChecker.CheckNull(projectName, "projectName");
            ArgumentChecker.CheckNull(version, "version");

            this.ProjectName = projectName;
            this.Version = version;
        }

        /// <summary>
        ///   SCS-IDefine 出力設定のキャッシュオブジェクトから、
        ///   SCS-IDefine 出力設定情報を作成します。
        /// </summary>
        /// <param name="cache">キャッシュオブジェクト。</param>
        /// <returns>SCS-IDefine 出力設定の情報。</returns>
        public static ISCSIDefineOutputConfiguration Parse(SCSIDefineOutputConfigurationCache cache)
        {
            // The cache itself is checked here. Its ProjectName and Version are then checked by
            // the constructor, so a cache with a null field fails there, under the constructor's
            // parameter names.
            ArgumentChecker.CheckNull(cache, "cache");

            // The result holds the cache's string values as they are read now, so reassigning the
            // cache's properties afterwards does not change it.
            return new SCSIDefineOutputConfiguration(cache.ProjectName, cache.Version);
        }

        #endregion
    }
}
