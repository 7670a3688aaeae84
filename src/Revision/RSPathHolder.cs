/*
 * Derives the local folder layout and repository URIs for one RS project from the constructor
 * inputs, then answers path queries from them. The constructor fills every property once. The Get
 * methods only combine those stored values with a change set or label id, so they need no further
 * state.
 */
using System;
using Welbetor.IA.daltaRix.ChronusENG.IO;
using Welbetor.IA.daltaRix.ChronusENG.Services.Project.Explore;
using Welbetor.IA.daltaRix.ChronusENG.Services.Urp_;

namespace Welbetor.IA.daltaRix.ChronusENG.Services.Revision
{
    /// <summary>
    /// RS(DCS設計データ)用のPath関係を保持するクラスです。
    /// </summary>
    [Serializable]
    internal class RSPathHolder : IPathHolder
    {
        public string WorkingFolderPath { get; private set; }

        public string ProjectFolderPath { get; private set; }

        public string WorkingCopyPath { get; private set; }

        public string ReferenceFolderPath { get; private set; }

        public string LabelFolderPath { get; private set; }

        /// <summary>
        /// Repository-relative path of the RS project folder, shared by WorkingCopyRepositoryUri
        /// and GetLabelRepositoryUri so that working copy and label checkouts point at the same
        /// subtree.
        /// </summary>
        public string FromRootToCheckout { get; private set; }

        public Uri RepositoryUri { get; private set; }

        public Uri WorkingCopyRepositoryUri { get; private set; }

        /// <summary>
        /// 指定したChangeSetIdのReferenceWokingCopyパスを取得します。<br/>
        /// ChangeSetIdを指定しない場合、もしくはLatestを指定した場合、Latestと解釈されます。
        /// </summary>
        /// <param name="changeSetId">対象の変更セットID</param>
        /// <returns>対応するパス</returns>
        public string GetReferenceWorkingCopyPath(ChangeSetId changeSetId = null)
        {
            // Null and Latest share one folder. Any other id gets its own folder named by the
            // prefix plus the number, so id 42 maps to ReferenceFolderPath combined with the
            // prefix followed by 42.
            if (null == changeSetId || changeSetId == ChangeSetId.Latest)
            {
                return PathExtension.Combine(ReferenceFolderPath, WorkingFolderFileConstants.LatestFolderName);
            }
            else
            {
                return PathExtension.Combine(ReferenceFolderPath, WorkingFolderFileConstants.ReferenceWorkingCopyFolderPrefix + changeSetId.ToLong());
            }
        }

        /// <summary>
        /// 指定したLabelIdのLabelWorkingCopyパスを取得します。
        /// </summary>
        /// <param name="labelId">対象変更セットID。</param>
        /// <returns>対応するパス</returns>
        public string GetLabelWorkingCopyPath(LabelId labelId)
        {
            // Label working copies sit directly in LabelFolderPath, under a folder named by the
            // label id's string form.
            return PathExtension.Combine(LabelFolderPath, labelId.ToString());
        }

        /// <summary>
        /// 指定したLabelIdのRepositoryUriを取得します。
        /// </summary>
        /// <param name="labelId">対象ラベルID。</param>
        /// <returns>対応する<see cref="Uri" />。</returns>
        /// <remarks>生成されるUrlは末尾に'/'がつきません</remarks>
        public Uri GetLabelRepositoryUri(LabelId labelId)
        {
            // Inserts "Labels" and the label id between the repository root and
            // FromRootToCheckout, mirroring the checkout path under a label tree.
            return new Uri(PathExtension.Combine(RepositoryUri.AbsoluteUri, "Labels", labelId.ToString(), FromRootToCheckout));
        }

        /// <summary>
        /// <see cref="RSPathHolder" />クラスの新しいインスタンスを初期化し、 パスを設定します。
        /// </summary>
        /// <param name="projectDefinition">対象のプロジェクト定義</param>
        /// <param name="workingFolderPath">ワーキングフォルダパス</param>
        /// <param name="rsProjectId">対象のRSプロジェクトを持つSystemのID</param>
        /// <param name="rsWorkingCopyPath">RSワーキングコピーパス</param>
        internal RSPathHolder(IProjectDefinition projectDefinition, string workingFolderPath, SystemProjectId rsProjectId, string rsWorkingCopyPath)
        {
            WorkingFolderPath = workingFolderPath;
            // Project folders sit under the working folder by project id, with reference and label
            // folders nested below the repository folder.
            ProjectFolderPath = PathExtension.Combine(WorkingFolderPath, projectDefinition.ProjectId.ToString(), WorkingFolderFileConstants.RepositoryFolderName);
            // The working copy path is taken as given and is not derived from the project folder
            // layout.
            WorkingCopyPath = rsWorkingCopyPath;
            ReferenceFolderPath = PathExtension.Combine(ProjectFolderPath, WorkingFolderFileConstants.ReferenceFolderName);
            LabelFolderPath = PathExtension.Combine(ProjectFolderPath, WorkingFolderFileConstants.LabelFolderName);
            FromRootToCheckout = PathExtension.Combine(FolderStructureDefinition.DATA_FOLDER_NAME, FolderStructureDefinition.DESIGN_FOLDER_NAME,
                FolderStructureDefinition.SYSTEM_FOLDER_NAME, FolderStructureDefinition.SYSTEM_RS_FOLDER_NAME, rsProjectId.ToString(),
                FolderStructureDefinition.SYSTEM_RS_PROJECT_FOLDER_NAME);
            RepositoryUri = projectDefinition.RepositoryUri;
            // Built from AbsoluteUri, so the checkout subtree is appended to the full repository
            // address.
            WorkingCopyRepositoryUri = new Uri(PathExtension.Combine(projectDefinition.RepositoryUri.AbsoluteUri, FromRootToCheckout));
        }
    }
}
