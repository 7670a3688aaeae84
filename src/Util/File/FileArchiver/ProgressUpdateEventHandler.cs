/*
 * Every handler must assign isCanceled, because it is an out parameter.
 */
namespace Welbetor.IA.daltaRix.ChronusENG.Services.Util.File.FileArchiver
{
    public delegate void ProgressUpdateEventHandler(FileArchiverProgress progress, out bool isCanceled);
}
