/*
 * Resolves where client data lives for the current user, under the local application data folder.
 */
using System;

namespace Welbetor.IA.daltaRix.ChronusENG.Services
{
    public static class ClientDefinition
    {
        public static readonly string ClientDataFolderName = "ADSuite";

        public static string GetClientDataFolderPath()
        {
            // Only the path is built here; the folder is not created on disk.
            return System.IO.Path.Combine(
                System.Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), ClientDataFolderName);
        }

    }
}
