namespace Welbetor.IA.daltaRix.ChronusENG.Services.Mastered.Graphic
{
  using System.ServiceModel;

  /// <summary>
  /// The graphic object property
  /// </summary>
  [ServiceContract]
  public interface IGraphicObjectProperty
  {
    /// <summary>
    /// Gets the name.
    /// </summary>
    string Name { get; }

    /// <summary>
    /// Gets the type.
    /// </summary>
    string Type { get; }

    /// <summary>
    /// Gets the comment.
    /// </summary>
    string Comment { get; }
  }
}
