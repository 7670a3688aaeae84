namespace Welbetor.IA.daltaRix.ChronusENG.Services.Mastered.ControlLogic
{
  using System.ServiceModel;

  /// <summary>
  /// A connection data
  /// </summary>
  [ServiceContract]
  public interface IConnectionData
  {
    /// <summary>
    /// Gets the source.
    /// </summary>
    IConnectionDataItem Source { get; }

    /// <summary>
    /// Gets the destination.
    /// </summary>
    IConnectionDataItem Destination { get; }
  }
}
