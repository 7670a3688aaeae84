/*
 * Lists the svn operations the accessors run. All but GetRepositoryRoot report success as a bool
 * and hand data back through out parameters or through event handlers raised for each item.
 * Operations on a local path mostly take SvnClientWrapperArgs, while those on repository URIs, and
 * CheckOut, take none.
 */
using System;
using System.Collections.Generic;
using SharpSvn;

namespace Welbetor.IA.daltaRix.ChronusENG.Services.Revision.Client
{
    /// <summary>The svn client the accessors use (SvnClientWrapperWithRetry).</summary>
    internal interface ISvnClientWrapper
    {

        bool Add(string path, SvnAddArgs args, SvnClientWrapperArgs wrapperArgs);

        bool Delete(string path, SvnDeleteArgs args, SvnClientWrapperArgs wrapperArgs);

        bool SetProperty(string target, string propertyName, string value, SvnSetPropertyArgs args, SvnClientWrapperArgs wrapperArgs);

        /// <summary>
        /// The local-path overload yields one string value, while the Uri overloads yield an
        /// SvnTargetPropertyCollection.
        /// </summary>
        bool GetProperty(string target, string propertyName, out string value, SvnClientWrapperArgs wrapperArgs);

        bool GetProperty(Uri target, string propertyName, SvnGetPropertyArgs args, out SvnTargetPropertyCollection svnTargetPropertyCollection);

        bool DeleteProperty(string target, string propertyName, SvnSetPropertyArgs args, SvnClientWrapperArgs wrapperArgs);

        bool PropertyList(string target, EventHandler<SvnPropertyListEventArgs> listHandler, SvnClientWrapperArgs wrapperArgs);

        /// <summary>
        /// pegRevision fixes which revision of the URI is read, as svn peg revisions do.
        /// </summary>
        bool GetProperty(Uri target, SvnRevision pegRevision, string propertyName, SvnGetPropertyArgs args, out SvnTargetPropertyCollection properties);

        bool PropertyList(Uri target, SvnRevision pegRevision, SvnPropertyListArgs args, EventHandler<SvnPropertyListEventArgs> listHandler);

        /// <summary>
        /// These three act on a property of a revision, addressed by URI and SvnRevision, not on a
        /// node's property.
        /// </summary>
        bool SetRevisionProperty(Uri target, SvnRevision revision, string propertyName, string value);

        bool GetRevisionProperty(Uri target, SvnRevision revision, string propertyName, out string value);

        bool DeleteRevisionProperty(Uri target, SvnRevision revision, string propertyName);

        bool Log(Uri target, SvnLogArgs args, EventHandler<SvnLogEventArgs> logHandler);

        bool Info(SvnUriTarget target, SvnInfoArgs args, EventHandler<SvnInfoEventArgs> infoHandler);

        /// <summary>
        /// wrapperArgs defaults to null here only, so Status is the one local-path call that may
        /// omit it.
        /// </summary>
        bool Status(string path, SvnStatusArgs args, EventHandler<SvnStatusEventArgs> statusHandler, SvnClientWrapperArgs wrapperArgs = null);

        bool CheckOut(SvnUriTarget url, string path, SvnCheckOutArgs args);

        /// <summary>
        /// Success comes back as the bool, and the details of the commit come back through result.
        /// </summary>
        bool Commit(ICollection<string> paths, SvnCommitArgs args, out SvnClientWrapperCommitResult result, SvnClientWrapperArgs wrapperArgs);

        bool Update(ICollection<string> paths, SvnUpdateArgs args, SvnClientWrapperArgs wrapperArgs);

        bool Resolve(string path, SvnAccept choice, SvnResolveArgs args, SvnClientWrapperArgs wrapperArgs);

        bool Revert(ICollection<string> paths, SvnRevertArgs args, SvnClientWrapperArgs wrapperArgs);

        bool RemoteDelete(ICollection<Uri> uris, SvnDeleteArgs args);

        bool List(SvnUriTarget svnUriTarget, SvnListArgs svnListArgs, EventHandler<SvnListEventArgs> listHandler);

        bool DiffSummary(SvnUriTarget from, SvnUriTarget to, EventHandler<SvnDiffSummaryEventArgs> summaryHandler);

        bool Relocate(string path, Uri from, Uri to, SvnClientWrapperArgs wrapperArgs);

        /// <summary>
        /// Returns the root URI itself instead of a bool.
        /// </summary>
        Uri GetRepositoryRoot(string target, SvnClientWrapperArgs wrapperArgs);

        /// <summary>
        /// Hands a Guid back through id for the working copy at path.
        /// </summary>
        bool ReflectRepositoryId(string path, out Guid id, SvnClientWrapperArgs wrapperArgs);

        bool GetWorkingCopyVersion(string targetPath, SvnGetWorkingCopyVersionArgs args, out SvnWorkingCopyVersion version, SvnClientWrapperArgs wrapperArgs);
    }
}
