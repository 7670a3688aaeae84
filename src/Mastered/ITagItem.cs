namespace Welbetor.IA.daltaRix.ChronusENG.Services.Mastered
{
  using System.ServiceModel;

  /// <summary>
  /// Interface of Mastered Tag Item
  /// </summary>
  [ServiceContract]
  public interface ITagItem
  {
    /// <summary>
    /// Tag Name
    /// </summary>
    string TagName { get; }

    /// <summary>
    /// Data Item Name
    /// </summary>
    string DataItemName { get; }
  }
}
