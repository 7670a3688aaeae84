namespace Welbetor.IA.daltaRix.ChronusENG.Services.Revision
{
  /// <summary>
  /// Revision中の変更ファイルを表すインターフェース。
  /// </summary>
  public interface IFileChange
  {
    /// <summary>
    /// Gets the path of this instance.
    /// </summary>
    Rpr Path { get; }

    /// <summary>
    /// Gets the name of this instance.
    /// </summary>
    string Name { get; }

    /// <summary>
    /// Gets the NodeKind.
    /// </summary>
    NodeKind NodeKind { get; }

    /// <summary>
    /// Gets the ChangeActionType of this instance.
    /// </summary>
    ChangeActionType Action { get; }
  }
}
