namespace Welbetor.IA.daltaRix.ChronusENG.Services.Mastered
{
  using System.Collections.Generic;
  using System.ServiceModel;

  /// <summary>
  /// Interface of Mastered System Project
  /// </summary>
  [ServiceContract]
  public interface ISystemProject
  {
    /// <summary>
    /// Name
    /// </summary>
    SystemProjectName Name { get; }

    /// <summary>
    /// Id
    /// </summary>
    SystemProjectId Id { get; }

    /// <summary>
    /// Operation Stations (Contained in this SystemProject)
    /// </summary>
    IList<IOperationStation> Stations { get; }
  }
}
