using System;

namespace Welbetor.IA.daltaRix.ChronusENG.DataModel.SequenceLibrary
{
    /// <summary>
    /// Contents of a sequence library's meta file.
    /// </summary>
    public class SequenceLibraryMeta
    {
        /// <summary>
        /// Gets or sets the kind of set the library belongs to.
        /// </summary>
        public SequenceLibraryType SequenceLibraryType { get; set; }

        /// <summary>
        /// Gets or sets the library name.
        /// </summary>
        public string Name { get; set; }

        /// <summary>
        /// Gets or sets the date of the last modification.
        /// </summary>
        public DateTime ModifiedDate { get; set; }

        /// <summary>
        /// Gets or sets the token of the last modification.
        /// </summary>
        public string LastModifiedToken { get; set; }

        /// <summary>
        /// Gets or sets the comment.
        /// </summary>
        public string Comment { get; set; }
    }
}
