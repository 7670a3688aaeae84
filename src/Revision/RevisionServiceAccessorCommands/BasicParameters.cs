/*
 * Bundles the project id, path holder, URP creator, session type, working copy id, initialization
 * flag and SVN client wrapper that the revision commands and CheckHelper read when they are
 * constructed. The constructor stores each value once and read-only getters expose them. Nothing
 * is validated, so null arguments pass straight through. The stored references are the caller's
 * own objects and stay shared with it.
 */
using Welbetor.IA.daltaRix.ChronusENG.Services.Revision.Client;
using Welbetor.IA.daltaRix.ChronusENG.Services.Urp_;

namespace Welbetor.IA.daltaRix.ChronusENG.Services.Revision.RevisionServiceAccessorCommands
{
    /// <summary>
    /// Check helper用の初期化パラメータ
    /// </summary>
    internal class BasicParameters
    {
        private readonly ProjectId projectId;
        private readonly IPathHolder pathHolder;
        private readonly IUrpCreator urpCreator;
        private readonly SessionType sessionType;
        private readonly WorkingCopyId workingCopyId;
        /// <summary>
        /// A snapshot taken at construction; a CheckHelper built from this instance copies it, so
        /// it never sees a later change of the accessor's initialization state.
        /// </summary>
        private readonly bool isInitialized;
        private readonly ISvnClientWrapper svnClient;

        /// <summary>
        /// Check helper用の初期化パラメータを作成する
        /// </summary>
        /// <param name="projectId">ProjectId</param>
        /// <param name="pathHolder">IPathHolder</param>
        /// <param name="urpCreator">IUrpCreator</param>
        /// <param name="sessionType">SessionType</param>
        /// <param name="workingCopyId">WorkingCopyId</param>
        /// <param name="isInitialized">初期化済みか否か</param>
        /// <param name="svnClient">ISvnClientWrapper</param>
        internal BasicParameters(ProjectId projectId, IPathHolder pathHolder, IUrpCreator urpCreator, SessionType sessionType, WorkingCopyId workingCopyId, bool isInitialized, ISvnClientWrapper svnClient)
        {
            // Assignments only; the order of arguments here must match the call sites because
            // several parameters share no type distinction beyond their own types.
            this.projectId = projectId;
            this.pathHolder = pathHolder;
            this.urpCreator = urpCreator;
            this.sessionType = sessionType;
            this.workingCopyId = workingCopyId;
            this.isInitialized = isInitialized;
            this.svnClient = svnClient;
        }

        internal ProjectId ProjectId
        {
            get { return this.projectId; }
        }

        internal IUrpCreator UrpCreator
        {
            get { return this.urpCreator; }
        }

        internal SessionType SessionType
        {
            get { return this.sessionType; }
        }

        internal bool IsInitialized
        {
            get { return this.isInitialized; }
        }

        internal WorkingCopyId WorkingCopyId
        {
            get { return this.workingCopyId; }
        }

        /// <summary>
        /// CheckHelper compares each target's working copy path against this holder's path, and
        /// GetChangeSetInformationList falls back to its repository URI when no target is given.
        /// </summary>
        internal IPathHolder PathHolder
        {
            get { return this.pathHolder; }
        }

        /// <summary>
        /// The same wrapper instance is shared by every command and helper built from these
        /// parameters.
        /// </summary>
        internal ISvnClientWrapper SvnClient
        {
            get { return this.svnClient; }
        }
    }
}
