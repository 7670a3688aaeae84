namespace Welbetor.IA.daltaRix.ChronusENG.Services.Revision.CLI.Services.Revision
{
    /// <summary>
    /// Error codes the revision service answers through svn, beside Subversion's own.
    /// </summary>
    public sealed class RevisionServiceErrorCodeCLI
    {
        /// <summary>No repository for the project (svn's "No repository found", E210005).</summary>
        public static readonly RevisionServiceErrorCodeCLI NOT_FOUND_REPOSITORY = new RevisionServiceErrorCodeCLI(210005);

        /// <summary>The repository is not the one the project's id names.</summary>
        public static readonly RevisionServiceErrorCodeCLI REPOSITORY_MISSMATCH = new RevisionServiceErrorCodeCLI(250002);

        private RevisionServiceErrorCodeCLI(int value)
        {
            this.Value = value;
        }

        public int Value { get; private set; }
    }
}
