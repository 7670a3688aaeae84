namespace Welbetor.IA.daltaRix.ChronusENG.Services.Mastered
{
    /// <summary>
    /// Holds a project id string that cannot change after construction.
    /// </summary>
    public class MultiProjectId
    {
        public string Id { get; private set; }

        /// <summary>
        /// Construct an instance with the given id.
        /// </summary>
        public MultiProjectId (string id)
        {
            Id = id;
        }
    }
}
