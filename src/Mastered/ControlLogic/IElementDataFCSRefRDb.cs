namespace Welbetor.IA.daltaRix.ChronusENG.Services.Mastered.ControlLogic
{
  using System.ServiceModel;

  /// <summary>
  /// The element data fcs ref rdb
  /// </summary>
  [ServiceContract]
  public interface IElementDataFCSRefRDb
  {
    /// <summary>
    /// Gets the tag name.
    /// </summary>
    string TagName { get; }

    /// <summary>
    /// Gets the element number.
    /// </summary>
    string ElementNumber { get; }

    /// <summary>
    /// Gets the type.
    /// </summary>
    string ElementType { get; }

    /// <summary>
    /// Gets the block type.
    /// </summary>
    string BlockType { get; set; }

    /// <summary>
    /// Gets the comment.
    /// </summary>
    string Comment { get; }

    /// <summary>
    /// Gets the file attribute.
    /// </summary>
    string FileName { get; set; }
  }
}
