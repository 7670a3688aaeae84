namespace Welbetor.IA.daltaRix.ChronusENG.Services.Mastered.Graphic
{
  using System.Collections.Generic;
  using System.ServiceModel;

  /// <summary>
  /// The graphic object result
  /// </summary>
  [ServiceContract]
  public interface IGraphicObjectResult
  {
    /// <summary>
    /// Gets the property.
    /// </summary>
    IGraphicObjectProperty Property { get; }

    /// <summary>
    /// Gets the relations.
    /// </summary>
    IList<IGraphicObjectRelation> Relations { get; }

    /// <summary>
    /// Gets the child objects.
    /// </summary>
    IList<IGraphicObjectResult> ChildObjects { get; }

    /// <summary>
    /// Sets the child objects.
    /// </summary>
    /// <param name="graphicObjectResults">The child objects.</param>
    void SetChildObjects(IList<IGraphicObjectResult> graphicObjectResults);
  }
}
