/*
 * Exercises the service plumbing in three parts. One is a WCF net.tcp channel to a TestServer.
 * Another is how ServiceAccessorHelper.RequestToServer and ThrowExceptionIfError turn
 * ServiceResult error codes into exception types. The last is how
 * ExceptionHandler.HandleSVNException translates SharpSvn exceptions. Only the first fact starts a
 * server; the other two pass hand-built results and exceptions straight to the mapping code.
 */
using System;
using System.ServiceModel;
using SharpSvn;
using Welbetor.IA.daltaRix.ChronusENG.Services.Revision;
using Welbetor.IA.daltaRix.ChronusENG.Services.Revision.CLI.Util;
using Welbetor.IA.daltaRix.ChronusENG.Services.UserAuthenticater;
using Welbetor.IA.daltaRix.ChronusENG.Services.Util;
using Welbetor.IA.daltaRix.ChronusENG.Services.Version;
using Xunit;

namespace Welbetor.IA.daltaRix.ChronusENG.Services.Tests
{
    public class ServiceFoundationTests
    {
        [Fact]
        public void ChannelFromServiceChannelCreatorCarriesTheAccountToTheServer()
        {
            using (var server = new TestServer())
            {
                // ServiceChannelCreator builds the channel with the account and product versions
                // attached, which lets the server identify the caller.
                var holder = ServiceChannelCreator.CreateTcpChannel<IUserAuthenticaterService>(
                    TestServer.Host, (uint)server.Port, "UserAuthenticater", new AccountInfo("user1"), new ProductVersions());
                bool compatible = false;
                // RequestToServer runs the call and turns an error result into an exception, so
                // reaching the assert means the call succeeded and the out value was set.
                ServiceAccessorHelper.RequestToServer(() => holder.Channel.CheckCompatibility(AccessLibVersion.CurrentAccessLibVersion, ProductVersion.CurrentProductVersion, out compatible));
                Assert.True(compatible);

                // A channel without the message inspector names no user: the server refuses it.
                var factory = new ChannelFactory<IUserAuthenticaterService>(new NetTcpBinding(), "net.tcp://127.0.0.1:" + server.Port + "/UserAuthenticater");
                var raw = factory.CreateChannel();
                // Opening it left Mono's own transaction ambient on this thread (see ServiceChannelCreator).
                System.Transactions.Transaction.Current = null;
                // The refused call is expected to surface as a ServiceException whose ErrorCode is
                // AccessDenied.
                var refused = Assert.Throws<ServiceException>(() => ServiceAccessorHelper.RequestToServer(() => raw.CheckCompatibility(AccessLibVersion.CurrentAccessLibVersion, ProductVersion.CurrentProductVersion, out compatible)));
                Assert.Equal(ErrorCodeDetailServerAccessLib.AccessDenied, refused.ErrorCode);
                // Abort tears the factory down without a closing handshake, before the server is
                // disposed at the end of the using block.
                factory.Abort();
            }
        }

        [Fact]
        public void ServerErrorCodesBecomeTheMappedExceptions()
        {
            // A security error code has its own exception type here. A code with no specific
            // mapping, as below, comes back as a plain ServiceException carrying the code.
            var violation = ServiceResult.Error(ErrorCodeDetailServerSecurity.AccessViolationClassModuleAdd, "denied");
            Assert.Throws<AccessViolationException>(() => ServiceAccessorHelper.RequestToServer(() => violation));

            var unmapped = ServiceResult.Error(ErrorCodeDetailServerAccessLib.AccessDenied, "denied");
            var e = Assert.Throws<ServiceException>(() => unmapped.ThrowExceptionIfError());
            Assert.Equal(ErrorCodeDetailServerAccessLib.AccessDenied, e.ErrorCode);

            // A default ServiceResult counts as success, so this call must not throw.
            ServiceAccessorHelper.RequestToServer(() => new ServiceResult());
        }

        [Fact]
        public void SvnErrorsBecomeServiceExceptions()
        {
            // A working-copy conflict reported by svn.
            Assert.Throws<ConflictException>(() => ExceptionHandler.HandleSVNException(SvnException.Create((int)SvnErrorCode.SVN_ERR_WC_FOUND_CONFLICT, "conflict", null)));
            // A repository UUID mismatch is expected to map to ProjectCacheMismatchException.
            Assert.Throws<ProjectCacheMismatchException>(() => ExceptionHandler.HandleSVNException(SvnException.Create((int)SvnErrorCode.SVN_ERR_RA_UUID_MISMATCH, "uuid", null)));

            // The revision channel timed out while svn used it: the timeout comes back as itself.
            var cause = new SvnException(ExceptionHandlerCLI.CreateErrorMessage(new System.TimeoutException("late")), ExceptionHandlerCLI.REVISION_WCF_ERROR_CODE, null);
            // The outer SvnException wraps an inner one whose message CreateErrorMessage built
            // from the timeout. Both carry REVISION_WCF_ERROR_CODE, and HandleSVNException is
            // expected to throw a TimeoutException from that chain.
            var wrapped = SvnException.Create(ExceptionHandlerCLI.REVISION_WCF_ERROR_CODE, "tunnel", cause);
            Assert.Throws<TimeoutException>(() => ExceptionHandler.HandleSVNException(wrapped));

            // Anything else is a revision service error carrying svn's code.
            var other = Assert.Throws<RevisionServiceException>(() => ExceptionHandler.HandleSVNException(SvnException.Create((int)SvnErrorCode.SVN_ERR_ILLEGAL_TARGET, "bad", null)));
            // The expected code pairs the revision-service subcategory with svn's own numeric
            // error code, cast to uint.
            Assert.Equal(new ErrorCode(ErrorCodeSubCategory.ServerServiceRevisionService, (uint)SvnErrorCode.SVN_ERR_ILLEGAL_TARGET), other.ErrorCode);
        }
    }
}
