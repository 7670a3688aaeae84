/*
 * Reads and writes IOUpdateStates for a module folder, creating a new accessor for each call and
 * bracketing the work between Initialize and Uninitialize with one constant module id. TryRead
 * reports false with a null result when the module has no IOUpdateStates table, while Save writes
 * without such a check.
 */
using Welbetor.IA.daltaRix.ChronusENG.DataModel.Common;
using Welbetor.IA.daltaRix.ChronusENG.DataModel.ControlLogic;

namespace Welbetor.IA.daltaRix.ChronusENG.Services.Engineered.TagParameter
{
    public class ModuleRuleIOUpdateStatesAccessorWrapper : IModuleRuleIOUpdateStatesAccessorWrapper
    {
        // DataModelの不備により一時的なファイルIDを指定しています。
        private const string ModuleId = "AAAAAAAA-9999-CCCC-4444-000000000000";

        /// <summary>Initializes a new instance of the <see cref="ModuleRuleIOUpdateStatesAccessorWrapper"/> class.</summary>
        public ModuleRuleIOUpdateStatesAccessorWrapper()
        {
        }

        /// <summary>
        /// ウィザード用情報の読み込み
        /// </summary>
        /// <param name="moduleFolderPath">Module folder path.</param>
        /// <param name="ioUpdateStates">IO update states.</param>
        /// <returns>true:データを取得できた/false:データなし</returns>
        public bool TryRead( string moduleFolderPath, out IOUpdateStates ioUpdateStates )
        {
            // Nothing is cached on the wrapper, so each call opens and releases its own accessor.
            IModuleRuleIOUpdateStatesAccessor accessor = CreateAccessor();

            try
            {
                // Initialize sits inside the try, so Uninitialize runs even if Initialize itself
                // throws.
                accessor.Initialize( ModuleId, moduleFolderPath );

                // データがない場合は false
                if ( !accessor.HasTable( ModuleId, "ModuleRuleIOUpdateStates" ) )
                {
                    ioUpdateStates = null;
                    return false;
                }
                // Reached only when the table exists, so a true result carries whatever the
                // accessor returns.
                ioUpdateStates = accessor.GetIOUpdateStates( ModuleId );

                return true;
            }
            finally
            {
                // Exceptions from the accessor are not caught here; they propagate after
                // Uninitialize has run.
                accessor.Uninitialize( ModuleId );
            }
        }

        /// <summary>
        /// ウィザード用情報の書き込み
        /// </summary>
        /// <param name="moduleFolderPath">Module folder path.</param>
        /// <param name="ioUpdateStates">IO update states.</param>
        public void Save( string moduleFolderPath, IOUpdateStates ioUpdateStates )
        {
            IModuleRuleIOUpdateStatesAccessor accessor = CreateAccessor();

            try
            {
                accessor.Initialize( ModuleId, moduleFolderPath );

                // No HasTable check comes before the save, unlike TryRead.
                accessor.Save( ModuleId, ioUpdateStates );
            }
            finally
            {
                accessor.Uninitialize( ModuleId );
            }
        }

        /// <summary>
        /// Creates the accessor.
        /// </summary>
        /// <returns>IModuleRuleIOUpdateStatesAccessor.</returns>
        private IModuleRuleIOUpdateStatesAccessor CreateAccessor()
        {
            // Each accessor is built on its own DbConnectionAccessor and IdGenerator, so none of
            // them are shared between calls.
            return new ModuleRuleIOUpdateStatesAccessor( new DbConnectionAccessor( new IdGenerator() ) );
        }
    }
}
