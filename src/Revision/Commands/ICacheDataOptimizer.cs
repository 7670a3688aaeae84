using System;

namespace Welbetor.IA.daltaRix.ChronusENG.Services.Revision.Commands
{
    /// <summary>Measures and shrinks the svn data of a working copy.</summary>
    public interface ICacheDataOptimizer
    {
        CacheFolderSize GetCacheFolderSize(WorkingCopyFolderPath workingCopyFolderPath);

        void OptimizeCacheFolder(WorkingCopyFolderPath workingCopyFolderPath, TimeSpan timeout, EventHandler<OptimizeCacheDataProgressEventArgs> progress);
    }

    /// <summary>Makes an ICacheDataOptimizer.</summary>
    public interface ICacheDataOptimizerFactory
    {
        ICacheDataOptimizer Create();
    }
}
