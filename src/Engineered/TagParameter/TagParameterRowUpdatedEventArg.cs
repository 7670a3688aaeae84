/*
 * Carries the tag ids of updated rows to the handler; the list reference is stored as passed,
 * without copying.
 */
using System.Collections.Generic;

namespace Welbetor.IA.daltaRix.ChronusENG.Services.Engineered.TagParameter
{
    /// <summary>
    /// ITagParameterContainerUpdatedHandler.OnTagParameterRowUpdated引数クラス
    /// </summary>
    public class TagParameterRowUpdatedEventArg
    {
        public IList<TagId> RowKeys { get; private set; }

        public TagParameterRowUpdatedEventArg(IList<TagId> rowKeys)
        {
            RowKeys = rowKeys;
        }
    }
}
