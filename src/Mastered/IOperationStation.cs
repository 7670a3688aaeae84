namespace Welbetor.IA.daltaRix.ChronusENG.Services.Mastered
{
  using System.Collections.Generic;
  using System.ServiceModel;

  /// <summary>
  /// Interface of Mastered Operation Station
  /// </summary>
  [ServiceContract]
  public interface IOperationStation
  {
    /// <summary>
    /// Name
    /// </summary>
    StationName Name { get; }

    /// <summary>
    /// Id
    /// </summary>
    StationId Id { get; }

    /// <summary>
    /// Comment
    /// </summary>
    string Comment { get; }
    
    /// <summary>
    /// Graphic Sheets
    /// </summary>
    IList<IGraphicSheet> GraphicSheets { get; }

    /// <summary>
    /// Trend Acquisitions
    /// </summary>
    IList<ITrendAcquisition> TrendAcquisitions { get; }
  }
}
