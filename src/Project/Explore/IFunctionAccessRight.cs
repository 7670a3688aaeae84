namespace Welbetor.IA.daltaRix.ChronusENG.Services.Project.Explore
{
  using System.Collections.Generic;

  /// <summary>
  /// Immutable FunctionAccessRight
  /// </summary>
  public interface IFunctionAccessRight
  {
    /// <summary>
    /// Indicates whether there is access right to this function.
    /// </summary>
    /// <param name="functionId">Function Id</param>
    /// <returns>Result of Access Right Demand</returns>
    bool HasFunctionAccessRight(AccessControlFunctionId functionId);

    /// <summary>
    /// Get the FunctionType.
    /// </summary>
    /// <param name="functionId">Function Id</param>
    /// <returns>Function Type Information</returns>
    IFunctionType GetFunctionType(AccessControlFunctionId functionId);

    /// <summary>
    /// Get the Functions list that was enabled for this login user.
    /// </summary>
    /// <returns>Function List</returns>
    IEnumerable<IFunctionType> FunctionTypes { get; }
  }
}
