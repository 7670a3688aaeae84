/*
 * Serializable marker for whether an archive is of the Server kind or the Project kind.
 */
using System;

namespace Welbetor.IA.daltaRix.ChronusENG.Services.Util.File.FileArchiver
{
    [Serializable]
    public enum ArchivedFileType
    {
        Server,
        Project
    }
}
