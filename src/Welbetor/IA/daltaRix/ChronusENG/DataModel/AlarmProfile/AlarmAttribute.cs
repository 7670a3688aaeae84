namespace Welbetor.IA.daltaRix.ChronusENG.DataModel.AlarmProfile
{
    /// <summary>
    /// One named alarm attribute value.
    /// </summary>
    public class AlarmAttribute
    {
        /// <summary>
        /// Gets or sets the name.
        /// </summary>
        public string Name { get; set; }

        /// <summary>
        /// Gets or sets the value as written in the file.
        /// </summary>
        public string Value { get; set; }
    }
}
