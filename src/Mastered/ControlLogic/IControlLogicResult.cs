namespace Welbetor.IA.daltaRix.ChronusENG.Services.Mastered.ControlLogic
{
  using System.Collections.Generic;
  using System.ServiceModel;

  /// <summary>
  /// The control logic result
  /// </summary>
  [ServiceContract]
  public interface IControlLogicResult
  {
    /// <summary>
    /// Gets the elements.
    /// </summary>
    IDictionary<string, IElementDataFCSRefRDb> Elements { get; }

    /// <summary>
    /// Gets the connections.
    /// </summary>
    IList<IConnectionData> Connections { get; }
  }
}
