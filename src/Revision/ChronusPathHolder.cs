/*
 * Builds a fixed tree of local folder paths for one project under a given working folder, and
 * keeps the project's repository URI. The constructor sets every value once through private
 * setters. The getter methods derive further paths from those stored values: a folder per change
 * set, a folder per label, and a repository URI per label. Nothing is recomputed after
 * construction, so a change to the working folder or the project definition needs a new instance.
 * The class is marked serializable, so all of its state is these string and Uri properties.
 */
using System;
using Welbetor.IA.daltaRix.ChronusENG.IO;
using Welbetor.IA.daltaRix.ChronusENG.Services.Project.Explore;

namespace Welbetor.IA.daltaRix.ChronusENG.Services.Revision
{
    /// <summary>
    /// Chronus環境下でのパス情報保持クラスです。
    /// </summary>
    [Serializable]
    internal class ChronusPathHolder : IPathHolder
    {
        /// <summary>
        /// 作業フォルダパスを取得します。
        /// </summary>
        /// <value>作業フォルダパス。</value>
        public string WorkingFolderPath { get; private set; }

        /// <summary>
        /// プロジェクトフォルダパスを取得します。
        /// </summary>
        /// <value>プロジェクトフォルダパス。</value>
        public string ProjectFolderPath { get; private set; }

        /// <summary>
        /// ワーキングコピーフォルダパスを取得します。
        /// </summary>
        /// <value>ワーキングコピーフォルダパス。</value>
        public string WorkingCopyPath { get; private set; }

        /// <summary>
        /// 参照用ワーキングコピーフォルダパスを取得します。
        /// </summary>
        /// <value>参照用ワーキングコピーフォルダパス（絶対パス）。</value>
        public string ReferenceFolderPath { get; private set; }

        /// <summary>
        /// ラベル用ワーキングコピーフォルダパスを取得します。
        /// </summary>
        /// <value>ラベル用ワーキングコピーフォルダパス。</value>
        public string LabelFolderPath { get; private set; }

        /// <summary>
        /// チェックアウトルート（リポジトリー上）からチェックアウトフォルダ（ワーキングフォルダ）に至るフォルダパスを取得します。
        /// </summary>
        /// <value>チェックアウトルート（リポジトリー上）からチェックアウトフォルダ（ワーキングフォルダ）に至るフォルダパス。</value>
        public string FromRootToCheckout { get; private set; }

        /// <summary>
        /// リポジトリーURIを取得します。
        /// </summary>
        /// <value>リポジトリーURI。</value>
        public Uri RepositoryUri { get; private set; }

        /// <summary>
        /// ワーキングコピーリポジトリーURIを取得します。
        /// </summary>
        /// <value>ワーキングコピーリポジトリーURI。</value>
        public Uri WorkingCopyRepositoryUri { get; private set; }

        /// <summary>
        /// 参照用ワーキングコピーフォルダパスを取得します。
        /// </summary>
        /// <param name="changeSetId">参照するチェンジセットの識別子</param>
        /// <returns>参照用ワーキングコピーフォルダパス</returns>
        public string GetReferenceWorkingCopyPath(ChangeSetId changeSetId = null)
        {
            // ChangeSetId が指定されていないか、ChangeSetId が Latest である場合は、共有ワーキング配下の最新ワーキングコピーを返却する
            if (changeSetId == null || changeSetId == ChangeSetId.Latest)
            {
                // A missing change set and the Latest marker lead to the same place: the shared
                // latest folder directly under ReferenceFolderPath.
                return PathExtension.Combine(ReferenceFolderPath, WorkingFolderFileConstants.LatestFolderName);
            }

            // Any other change set gets its own folder, named by the reference prefix followed by
            // the change set's numeric value. For change set 42, the folder is the prefix
            // immediately followed by "42", combined under ReferenceFolderPath.
            return PathExtension.Combine(ReferenceFolderPath, WorkingFolderFileConstants.ReferenceWorkingCopyFolderPrefix + changeSetId.ToLong());
        }

        /// <summary>
        /// ラベル用ワーキングコピーフォルダーパスの取得を行います。
        /// </summary>
        /// <param name="labelId">対象とするラベル</param>
        /// <returns>ラベル用ワーキングコピーフォルダーパス</returns>
        public string GetLabelWorkingCopyPath(LabelId labelId)
        {
            // Each label gets one folder directly under LabelFolderPath, named by the label's
            // string form. Two labels with the same string form therefore share a folder.
            return PathExtension.Combine(LabelFolderPath, labelId.ToString());
        }

        /// <summary>
        /// ラベルフォルダー URI の取得を行います。
        /// </summary>
        /// <param name="labelId">対象とするラベル</param>
        /// <returns>ラベルフォルダー URI</returns>
        public Uri GetLabelRepositoryUri(LabelId labelId)
        {
            // The URI is built from the repository's absolute URI, then a "Labels" segment, then
            // the label's string form, then FromRootToCheckout. That last part is always the empty
            // string set in the constructor.
            return new Uri(PathExtension.Combine(RepositoryUri.AbsoluteUri, "Labels", labelId.ToString(), FromRootToCheckout));
        }

        internal ChronusPathHolder(IProjectDefinition projectDefinition, string workingFolderPath)
        {
            WorkingFolderPath = workingFolderPath;
            // The project folder is the working folder, then the project id, then the repository
            // folder name. The working-copy, reference and label folders below are all children of
            // this path, so it must be assigned first.
            ProjectFolderPath = PathExtension.Combine(WorkingFolderPath, projectDefinition.ProjectId.ToString(), WorkingFolderFileConstants.RepositoryFolderName);
            WorkingCopyPath = PathExtension.Combine(ProjectFolderPath, WorkingFolderFileConstants.WorkingCopyFolderName);
            ReferenceFolderPath = PathExtension.Combine(ProjectFolderPath, WorkingFolderFileConstants.ReferenceFolderName);
            LabelFolderPath = PathExtension.Combine(ProjectFolderPath, WorkingFolderFileConstants.LabelFolderName);
            // The checkout sits at the repository root, so no extra path lies between the root and
            // the checkout folder.
            FromRootToCheckout = "";
            // Both URIs take the same project repository URI. A working copy is therefore checked
            // out straight from the project's repository URI.
            RepositoryUri = projectDefinition.RepositoryUri;
            WorkingCopyRepositoryUri = projectDefinition.RepositoryUri;
        }
    }
}
