using System;
using Welbetor.IA.daltaRix.ChronusENG.Services.Engineered.Common;

namespace Welbetor.IA.daltaRix.ChronusENG.Services.Engineered.IO
{
    /// <summary>
    /// Signal Id.
    /// </summary>
    public class SignalId : IOSignalId
    {
        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="id">Signal Id.</param>
        public SignalId(IOSignalId id)
            : base(GetId(id))
        {
        }

        /// <summary>
        /// Generates from Guid.
        /// </summary>
        /// <param name="id">Guid.</param>
        public SignalId(Guid id)
            : base(id)
        {
        }

        /// <summary>
        /// Generates from string.
        /// </summary>
        /// <param name="id">string.</param>
        public SignalId(string id)
            : base(new Guid(id))
        {
        }

        /// <summary>
        /// Get Id.
        /// </summary>
        /// <param name="id">Row id.</param>
        /// <returns>Id.</returns>
        private static Guid GetId(IOSignalId id)
        {
            // The cast to GuidBase makes this a reference null test on the id.
            if ((GuidBase)id == null)
            {
                throw new ArgumentNullException("id");
            }

            return id.Id;
        }
    }
}
