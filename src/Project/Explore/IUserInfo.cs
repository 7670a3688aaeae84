namespace Welbetor.IA.daltaRix.ChronusENG.Services.Project.Explore
{
  /// <summary>
  /// Immutable UserInfo
  /// </summary>
  public interface IUserInfo
  {
    /// <summary>
    /// Gets the name.
    /// </summary>
    /// <returns>name string</returns>
    string Name { get; }

    /// <summary>
    /// Gets the description.
    /// </summary>
    /// <returns>description string</returns>
    string Description { get; }
  }
}
