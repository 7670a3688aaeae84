namespace Welbetor.IA.daltaRix.ChronusENG.Services.Mastered
{
  /// <summary>
  /// Property type
  /// </summary>
  public enum PropertyType
  {
    /// <summary>
    /// Application Module
    /// </summary>
    ApplicationModule = 0,

    /// <summary>
    /// Tag Element
    /// </summary>
    TagElement = 1,

    /// <summary>
    /// Station
    /// </summary>
    Station = 2,

    /// <summary>
    /// Graphic Object
    /// </summary>
    GraphicObject = 3,

    /// <summary>
    /// System Project
    /// </summary>
    SystemProject = 4,
  }
}
