namespace Welbetor.IA.daltaRix.ChronusENG.Services.Revision.CLI.Services.Revision
{
    /// <summary>The definitions the svn network bridge shares with the channels.</summary>
    public static class DefinitionsCLI
    {
        /// <summary>The URL scheme of the repositories the bridge carries (the server's net.tcp address).</summary>
        public const string Scheme = "net.tcp";
    }
}
