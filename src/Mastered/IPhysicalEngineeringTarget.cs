namespace Welbetor.IA.daltaRix.ChronusENG.Services.Mastered
{
  using System.ServiceModel;
  using Welbetor.IA.daltaRix.ChronusENG.Services.Mastered.LogicalPhysical;

  /// <summary>
  /// Interface of Mastered Physical Engineering Target
  /// </summary>
  [ServiceContract]
  public interface IPhysicalEngineeringTarget
  {
    /// <summary>
    /// System Project Id
    /// </summary>
    SystemProjectId SystemProjectId { get; }

    /// <summary>
    /// System Project Name
    /// </summary>
    SystemProjectName SystemProjectName { get; }

    /// <summary>
    /// Station Name
    /// </summary>
    StationName StationName { get; }

    /// <summary>
    /// Train Type
    /// </summary>
    TrainType TrainType { get; }

    /// <summary>
    /// Node Number
    /// </summary>
    int NodeNumber { get; }

    /// <summary>
    /// IOM Name
    /// </summary>
    string IOMName { get; }

    /// <summary>
    /// Unit Number
    /// </summary>
    int UnitNumber { get; }

    /// <summary>
    /// Slot Number
    /// </summary>
    int SlotNumber { get; }

    /// <summary>
    /// Terminal Number
    /// </summary>
    int TerminalNumber { get; }
  }
}
