/*
 * Reads and saves IOUpdateStates for each module folder path.
 */
using Welbetor.IA.daltaRix.ChronusENG.DataModel.ControlLogic;

namespace Welbetor.IA.daltaRix.ChronusENG.Services.Engineered.TagParameter
{
    public interface IModuleRuleIOUpdateStatesAccessorWrapper
    {
        /// <summary>
        /// Follows the Try pattern: the states come back in ioUpdateStates and success in the
        /// return value.
        /// </summary>
        bool TryRead( string moduleFolderPath, out IOUpdateStates ioUpdateStates );
        void Save( string moduleFolderPath, IOUpdateStates ioUpdateStates );
    }
}
