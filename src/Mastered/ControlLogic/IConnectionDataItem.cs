namespace Welbetor.IA.daltaRix.ChronusENG.Services.Mastered.ControlLogic
{
  using System.ServiceModel;

  /// <summary>
  /// A connection data item
  /// </summary>
  [ServiceContract]
  public interface IConnectionDataItem
  {
    /// <summary>
    /// Get the tag name
    /// </summary>
    string TagName { get; set; }

    /// <summary>
    /// The element number
    /// </summary>
    string ElementNumber { get; set; }

    /// <summary>
    /// Gets the data item name.
    /// Format depends on the connection destination.<br/>
    /// &nbsp;IO connection destination, data item name is
    /// &nbsp;TagName + (optional IOM(-IONode) name) + IO point index + "." + SignalName
    /// &nbsp;(ex: IOM1.C01.DATA)<br/>
    /// &nbsp;Control connection destination, data item name is
    /// &nbsp;ElementNumber + "." + SignalName
    /// &nbsp;(ex: 10001.F_IN)<br/>
    /// &nbsp;General computation connection destination, data item name is
    /// &nbsp;ElementNumber + "." + SignalName
    /// &nbsp;(ex: 10001.F_IN)<br/>
    /// </summary>
    string DataItemName { get; }

    /// <summary>
    /// Gets or sets the station.
    /// </summary>
    StationName StationName { get; set; }

    /// <summary>
    /// Gets or sets MultiProject Id
    /// </summary>
    MultiProjectId MultiProjectId { get; set; }
  }
}
