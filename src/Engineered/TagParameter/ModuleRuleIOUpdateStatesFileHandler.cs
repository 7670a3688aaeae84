using System;
using System.IO;
using Welbetor.IA.daltaRix.ChronusENG.DataModel.ControlLogic;
using Welbetor.IA.daltaRix.ChronusENG.Services.Engineered.Common;
using Welbetor.IA.daltaRix.ChronusENG.Services.Util.Argument;

namespace Welbetor.IA.daltaRix.ChronusENG.Services.Engineered.TagParameter
{
    /// <summary>
    /// Module Rule IO Update States File Handler.
    /// </summary>
    /// <seealso cref="IFileReaderForDataModel" />
    public class ModuleRuleIOUpdateStatesFileHandler : IFileReaderForDataModel
    {
        // Accessor
        private readonly IModuleRuleIOUpdateStatesAccessorWrapper moduleRuleIOUpdateStatesAccessor_;

        /// <summary>Initializes a new instance of the <see cref="ModuleRuleIOUpdateStatesFileHandler" /> class.</summary>
        /// <param name="moduleRuleIOUpdateStatesAccessor">The module rule i/o update states accessor.</param>
        public ModuleRuleIOUpdateStatesFileHandler( IModuleRuleIOUpdateStatesAccessorWrapper moduleRuleIOUpdateStatesAccessor )
        {
            ArgumentChecker.CheckNull( moduleRuleIOUpdateStatesAccessor, "moduleRuleIOUpdateStatesAccessor" );

            moduleRuleIOUpdateStatesAccessor_ = moduleRuleIOUpdateStatesAccessor;
        }

        /// <summary>
        /// Reads the specified file path.
        /// </summary>
        /// <typeparam name="T">T value.</typeparam>
        /// <param name="filePath">File path.</param>
        /// <returns>T.</returns>
        /// <exception cref="System.ArgumentException">type is not supported.;type</exception>
        public T Read<T>( string filePath ) where T : class
        {
            // IOUpdateStates is the only supported type; any other T throws, even a base type.
            if ( typeof( T ) == typeof( IOUpdateStates ) )
            {
                return ReadIOUpdateStates( filePath ) as T;
            }

            throw new ArgumentException( string.Format( "{0} is not supported.", typeof( T ).FullName ) );
        }

        /// <summary>
        /// Reads the i/o update states.
        /// </summary>
        /// <param name="filePath">File path.</param>
        /// <returns>IOUpdateStates.</returns>
        /// <exception cref="ArgumentException">Invalid Path '{0}'.</exception>
        /// <exception cref="InvalidDataException">Fail to load. File= + filePath</exception>
        /// <remarks>this method does not dispose a connection of Data Model, however Data Model's connection is disposed by accessor.</remarks>
        private IOUpdateStates ReadIOUpdateStates( string filePath )
        {
            // The name must match "ControlLogic.db" exactly, case included; the folder holding it
            // is what gets passed on.
            if ( !Path.GetFileName( filePath ).Equals( "ControlLogic.db" ) )
            {
                throw new ArgumentException( string.Format( "Invalid Path '{0}'", filePath ), "filePath" );
            }

            // Any failure while reading, including in Initialize, comes back as
            // InvalidDataException with the cause kept as inner exception.
            try
            {
                IOUpdateStates ioUpdateStates;
                if ( moduleRuleIOUpdateStatesAccessor_.TryRead( Path.GetDirectoryName( filePath ), out ioUpdateStates ) )
                    return ioUpdateStates;

                // データが取れなかったら新しいデータを返す。
                return new IOUpdateStates();
            }
            catch ( Exception ex )
            {
                throw new InvalidDataException( "Fail to load. File=" + filePath, ex );
            }
        }
    }
}
