
namespace Welbetor.IA.daltaRix.ChronusENG.Services.Browse.AccessControl
{
    /// <summary>
    /// SB/VPのアクセス制御サービスを定義する。
    /// </summary>
    public interface IVPSystemAccessControlService
    {
        /// <summary>
        /// 指定したURPに削除権限があるか否かを調査する。
        /// </summary>
        bool CanDelete(Urp urp);

        /// <summary>
        /// 指定したURPに編集権限があるか否かを調査する。
        /// </summary>
        bool CanModify(Urp urp);

        /// <summary>
        /// 指定したURPに作成権限があるか否かを調査する。
        /// </summary>
        bool CanAdd(Urp urp);

        /// <summary>
        /// 引数のURPが全権限を持っているかをチェックする。
        /// </summary>
        bool HasFullControl(Urp urp);
    }
}
