using System.Runtime.Serialization;
using Welbetor.IA.daltaRix.ChronusENG.Services.Engineered.Common;
using System;
using Welbetor.IA.daltaRix.ChronusENG.Log;

namespace Welbetor.IA.daltaRix.ChronusENG.Services.Engineered.IO
{
    /// <summary>
    /// Class for I/O Data Stocker.
    /// </summary>
    [Serializable]
    [DataContract]
    [KnownType(typeof(EngineeredDataStocker))]
    public class IOStocker : IIOStocker
    {
        #region Fields

        /// <summary>
        /// Engineered source data stocker
        /// </summary>
        [DataMember(Name = "engineeredDataStocker")]
        private IEngineeredDataStocker engineeredDataStocker;
        #endregion

        #region Constructor / Finalizer

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="engineeredDataStocker">Engineered source data stocker</param>
        public IOStocker(IEngineeredDataStocker engineeredDataStocker)
        {
            // The stocker is stored as given with no null check and is the only serialized member.
            this.engineeredDataStocker = engineeredDataStocker;
        }

        #endregion

        #region Public Method

        /// <summary>
        /// Gets Engineered source data stocker.
        /// </summary>
        /// <returns>Engineered source data stocker.</returns>
        public IEngineeredDataStocker GetEngineeredDataStocker()
        {
            return this.engineeredDataStocker;
        }

        #endregion
    }
}
