using Welbetor.IA.daltaRix.ChronusENG.Services.Browse.AccessControl.Enums;

namespace Welbetor.IA.daltaRix.ChronusENG.Services.Browse.AccessControl
{
    /// <summary>
    /// ノードのセキュリティ設定及びセキュリティチェック解析をおこなうメソッドを定義する。
    /// </summary>
    public interface INodeSecurity
    {
        /// <summary>
        /// 全権限を持っているか否かを判定する。
        /// </summary>
        bool HasFullControl { get; }

        /// <summary>
        /// 読み込み権限を持っているか否かを判定する。
        /// </summary>
        bool HasReadRight { get; }

        /// <summary>
        /// 書き込み権限を持っているか否かを判定する。
        /// </summary>
        bool HasWriteRight { get; }

        /// <summary>
        /// 作成権限を持っているか否かを判定する。
        /// </summary>
        bool HasAddRight { get; }

        /// <summary>
        /// 削除権限を持っているか否かを判定する。
        /// </summary>
        bool HasDeleteRight { get; }

        /// <summary>
        /// 元のデータとして設定されている値を返す。
        /// </summary>
        AccessRights Setting { get; }
    }
}
