namespace Welbetor.IA.daltaRix.ChronusENG.Services.Mastered.Graphic
{
  using System.Collections.Generic;
  using System.ServiceModel;

  /// <summary>
  /// A graphic object relation
  /// </summary>
  [ServiceContract]
  public interface IGraphicObjectRelation
  {
    /// <summary>
    /// Gets the graphic definition.
    /// </summary>
    IGraphicDefinition Definition { get; }

    /// <summary>
    /// Gets the expression.
    /// </summary>
    string Expression { get; }

    /// <summary>
    /// Gets the tag items.
    /// </summary>
    IDictionary<int, IList<ITagItem>> TagItems { get; }
  }
}
