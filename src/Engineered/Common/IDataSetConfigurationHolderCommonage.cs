/*
 * Internal view over configuration revisions: it reads a version per name and updates itself from
 * a name-keyed set of configuration holders.
 */
using System.Collections.Generic;
using Welbetor.IA.daltaRix.ChronusENG.Services.Engineered.Common;

namespace Welbetor.IA.daltaRix.ChronusENG.Services.Engineered.Common
{
    internal interface IDataSetConfigurationHolderCommonage
    {
        IDictionary<string, DataSetConfigurationVersion> GetRevisions();
        void Update(IDictionary<string, IDataSetConfigurationHolder> srcDataSetConfs);

    }
}
