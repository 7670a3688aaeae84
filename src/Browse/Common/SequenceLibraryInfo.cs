using System;
using Welbetor.IA.daltaRix.ChronusENG.Services.Browse.Enums;
using Welbetor.IA.daltaRix.ChronusENG.Services.Browse.System;
using Welbetor.IA.daltaRix.ChronusENG.Services.Urp_;
using Welbetor.IA.daltaRix.ChronusENG.Services.Util.Argument;

namespace Welbetor.IA.daltaRix.ChronusENG.Services.Browse.Common
{
    /// <summary>
    ///     Defines the infomation of a sequence library.
    /// </summary>
    public class SequenceLibraryInfo
    {
        /// <summary>
        ///     Gets a sequence library name.
        /// </summary>
        public String Name { get; private set; }

        /// <summary>
        ///     Gets a sequence library type.
        /// </summary>
        public SequenceLibraryType Type { get; private set; }

        /// <summary>
        ///     Gets a comment on a sequence library.
        /// </summary>
        public String Comment { get; private set; }

        /// <summary>
        ///     Gets the last modified date of a sequence library.
        /// </summary>
        public DateTime ModifiedDate { get; private set; }

        /// <summary>
        ///     Gets the last modified token of a sequence library.
        /// </summary>
        public String LastModifiedToken { get; private set; }

        /// <summary>
        ///     Gets the Urp.
        /// </summary>
        public ISequenceLibraryUrpSet RelatedUrp { get; private set; }

        /// <summary>
        ///     Initializes this instance.
        /// </summary>
        /// <exception cref="ArgumentNullException"><paramref name="meta" /> is null.</exception>
        /// <exception cref="ArgumentNullException"><paramref name="relatedUrp" /> is null.</exception>
        public SequenceLibraryInfo( SequenceLibraryMeta meta, ISequenceLibraryUrpSet relatedUrp )
        {
            // CheckNull throws ArgumentNullException for either argument before any field is set,
            // so a failed construction never leaves the instance partly filled.
            meta.CheckNull( "meta" );
            relatedUrp.CheckNull( "relatedUrp" );

            // The values are copied out of meta once, so later changes to meta do not affect this
            // instance.
            this.Name = meta.Name;
            this.Type = meta.Type;
            this.Comment = meta.Comment;
            this.ModifiedDate = meta.ModifiedDate;
            this.LastModifiedToken = meta.LastModifiedToken;
            this.RelatedUrp = relatedUrp;
        }
    }
}
