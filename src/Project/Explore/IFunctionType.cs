namespace Welbetor.IA.daltaRix.ChronusENG.Services.Project.Explore
{
  /// <summary>
  /// Immutable FunctionType
  /// </summary>
  public interface IFunctionType
  {
    /// <summary>
    /// Get the Function Id.
    /// </summary>
    /// <returns>Function Id</returns>
    AccessControlFunctionId FunctionId { get; }

    /// <summary>
    /// Get the Function Category.
    /// </summary>
    /// <returns>Category</returns>
    string Category { get; }

    /// <summary>
    /// Get the Function Name.
    /// </summary>
    /// <returns>Name</returns>
    string Name { get; }
  }
}
