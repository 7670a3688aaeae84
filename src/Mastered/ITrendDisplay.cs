namespace Welbetor.IA.daltaRix.ChronusENG.Services.Mastered
{
  using System.Collections.Generic;
  using System.ServiceModel;

  /// <summary>
  /// Interface of Mastered Trend Display
  /// </summary>
  [ServiceContract]
  public interface ITrendDisplay
  {
    /// <summary>
    /// Name
    /// </summary>
    TrendDisplayName Name { get; }

    /// <summary>
    /// Type
    /// </summary>
    string Type { get; }

    /// <summary>
    /// Comment
    /// </summary>
    string Comment { get; }

    /// <summary>
    /// Relations
    /// </summary>
    IList<IGraphicRelationItem> Relations { get; }
  }
}
