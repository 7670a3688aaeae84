namespace Welbetor.IA.daltaRix.ChronusENG.Services.Mastered
{
  using System.Collections.Generic;
  using System.ServiceModel;

  /// <summary>
  /// Interface of Mastered Trend Acquisition
  /// </summary>
  [ServiceContract]
  public interface ITrendAcquisition
  {
    /// <summary>
    /// Name
    /// </summary>
    TrendAcquisitionName Name { get; }

    /// <summary>
    /// Id
    /// </summary>
    TrendAcquisitionId Id { get; }

    /// <summary>
    /// Trend Displays
    /// </summary>
    IList<ITrendDisplay> TrendDisplays { get; }
  }
}
