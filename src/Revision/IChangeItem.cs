namespace Welbetor.IA.daltaRix.ChronusENG.Services.Revision
{
  /// <summary>
  /// Interface of Change item.
  /// </summary>
  public interface IChangeItem
  {
    /// <summary>
    /// Gets the change action
    /// </summary>
    ChangeActionType Action { get; }

    /// <summary>
    /// Gets a value indicating whether content has modified
    /// </summary>
    bool ContentModified { get; }

    /// <summary>
    /// Gets the node kind.
    /// </summary>
    NodeKind NodeKind { get; }

    /// <summary>
    /// Gets a value indicating whether property has modified
    /// </summary>
    bool PropertiesModified { get; }

    /// <summary>
    /// Gets a value indicating whether this instance is deleted directory.
    /// </summary>
    bool IsDeletedDirectory { get; }
  }
}
