
namespace Welbetor.IA.daltaRix.ChronusENG.Services.Revision
{
    /// <summary>
    /// リポジトリエントリの情報を表すクラス。
    /// </summary>
    public class RepositoryEntryInfo : IFileChange
    {
        /// <summary>
        /// アクティビティ種別を取得します。
        /// </summary>
        public ChangeActionType Action { get; private set; }

        /// <summary>
        /// システムプロジェクト登録ファイルのファイル種類を取得します。
        /// </summary>
        public NodeKind NodeKind { get; private set; }

        /// <summary>
        /// 名称(ファイル名)を取得します。
        /// </summary>
        public string Name { get; private set; }

        /// <summary>
        /// Repository相対パスを取得します。
        /// </summary>
        public Rpr Path { get; private set; }

        /// <summary>
        /// システムプロジェクト登録ファイルの定数定義ファイルに変更差分があるか否かです。
        /// （データアイテム定義を指す<see cref="Path"/>を参照した場合のみ利用可能です）
        /// </summary>
        public bool? IsModifiedConstants { get; private set; }

        /// <summary>
        /// システムプロジェクト登録ファイルのプロパティファイルに変更差分があるか否かです。
        /// （データアイテム定義を指す<see cref="Path"/>を参照した場合のみ利用可能です）
        /// </summary>
        public bool? IsModifiedProperties { get; private set; }

        /// <summary>
        /// システムプロジェクト登録ファイル以外用にコンストラクタです。
        /// </summary>
        /// <param name="action">アクティビティ種別</param>
        /// <param name="nodeKind">システムプロジェクト登録ファイルのノード種類</param>
        /// <param name="path">Repository相対パス</param>
        public RepositoryEntryInfo(ChangeActionType action, NodeKind nodeKind, Rpr path)
            : this(action, nodeKind, path, null, null)
        {
        }

        /// <summary>
        /// システムプロジェクト登録ファイル用（ファイル種類に疑問符(?)が付かないと決まっている場合）にコンストラクタです。
        /// </summary>
        /// <param name="action">アクティビティ種別</param>
        /// <param name="nodeKind">システムプロジェクト登録ファイルのファイル種類</param>
        /// <param name="path">Repository相対パス</param>
        /// <param name="isModifiedConstants">システムプロジェクト登録ファイルの定数定義ファイルに変更差分があるか否か</param>
        /// <param name="isModifiedProperties">システムプロジェクト登録ファイルのプロパティファイルに変更差分があるか否か</param>
        public RepositoryEntryInfo(ChangeActionType action, NodeKind nodeKind, Rpr path, bool isModifiedConstants, bool isModifiedProperties)
            : this(action, nodeKind, path, new bool?(isModifiedConstants), new bool?(isModifiedProperties))
        {
        }

        /// <summary>
        /// コンストラクタです。
        /// </summary>
        /// <param name="action">アクティビティ種別</param>
        /// <param name="nodeKind">システムプロジェクト登録ファイルのファイル種類</param>
        /// <param name="path">Repository相対パス</param>
        /// <param name="isModifiedConstants">システムプロジェクト登録ファイルの定数定義ファイルに変更差分があるか否か</param>
        /// <param name="isModifiedProperties">システムプロジェクト登録ファイルのプロパティファイルに変更差分があるか否</param>
        private RepositoryEntryInfo(ChangeActionType action, NodeKind nodeKind, Rpr path, bool? isModifiedConstants, bool? isModifiedProperties)
        {
            // The path is required because Name is derived from it on the next lines.
            if (path == null)
            {
                throw new System.ArgumentNullException("path");
            }

            Action = action;
            NodeKind = nodeKind;
            // Name is always the file name of Path. It cannot be set on its own.
            Name = path.FileName;
            Path = path;
            // The flags are null when the public three-argument constructor is used, and non-null
            // when the five-argument overload with plain bool values is used.
            IsModifiedConstants = isModifiedConstants;
            IsModifiedProperties = isModifiedProperties;
        }
    }
}
