/*
 * Adds custom message headers, in the namespace defined by CustomBehaviorDefine, to each request
 * this inspector sees. The account info and product versions captured at construction go on every
 * request. A repository identifier also goes on the request when one was stored. Otherwise, the
 * repository and communicator identifiers are read from per-thread data at send time, and each
 * header is added only if that data is found. Replies pass through untouched, and no correlation
 * state is kept.
 */
namespace Welbetor.IA.daltaRix.ChronusENG.Services.WCF.Behavior
{
    /// <summary>
    /// A custom client message inspecter.
    /// </summary>
    internal class CustomClientMessageInspector : System.ServiceModel.Dispatcher.IClientMessageInspector
    {
        private readonly AccountInfo accountInfo_;
        private readonly RepositoryId repositoryId_;
        private readonly Version.ProductVersions productVersions_;

        /// <summary>
        /// This constructor always passes a null repository identifier, so inspectors built through
        /// it take the identifiers from the sending thread.
        /// </summary>
        public CustomClientMessageInspector(
            AccountInfo accountInfo,
            Version.ProductVersions productVersions)
            : this(
                accountInfo,
                null,
                productVersions)
        {
        }

        private CustomClientMessageInspector(
            AccountInfo accountInfo,
            RepositoryId repositoryId,
            Version.ProductVersions productVersions)
        {
            this.accountInfo_ = accountInfo;
            this.repositoryId_ = repositoryId;
            this.productVersions_ = productVersions;
        }

        /// <summary>
        /// Before send request event handler
        /// </summary>
        /// <param name="request">request data</param>
        /// <param name="channel">channel</param>
        /// <returns>request data</returns>
        public object BeforeSendRequest(
            ref System.ServiceModel.Channels.Message request,
            System.ServiceModel.IClientChannel channel)
        {
            // A null stored identifier selects the per-thread lookup. Because the lookup runs on
            // each send, the headers reflect whichever thread sends the request.
            if(this.repositoryId_ == null)
            {
                RepositoryId repositoryId = null;

                if(Revision.Client.ThreadDataAccessor.TryToGetThreadData(out repositoryId))
                {
                    request.Headers.Add(
                        System.ServiceModel.Channels.MessageHeader.CreateHeader(
                            CustomBehaviorDefine.CUSTOM_MESSAGE_NAME_REPOSITORY_ID,
                            CustomBehaviorDefine.CUSTOM_MESSAGE_NAME_SPACE,
                            repositoryId));
                }

                // The communicator identifier header is sent only on this per-thread path. A
                // stored repository identifier suppresses it.
                Revision.CLI.Services.Revision.CommunicatorIdCLI svnCommunicatorId = null;

                if(Revision.Client.ThreadDataAccessor.TryToGetThreadData(out svnCommunicatorId))
                {
                    request.Headers.Add(
                        System.ServiceModel.Channels.MessageHeader.CreateHeader(
                            CustomBehaviorDefine.CUSTOM_MESSAGE_NAME_SVN_COMM_ID,
                            CustomBehaviorDefine.CUSTOM_MESSAGE_NAME_SPACE,
                            svnCommunicatorId));
                }            
            }
            else
            {
                request.Headers.Add(
                    System.ServiceModel.Channels.MessageHeader.CreateHeader(
                    CustomBehaviorDefine.CUSTOM_MESSAGE_NAME_REPOSITORY_ID,
                    CustomBehaviorDefine.CUSTOM_MESSAGE_NAME_SPACE,
                    this.repositoryId_));
            }   

            // Account info and product versions are added after either branch, so they are present
            // on every request.
            request.Headers.Add(System.ServiceModel.Channels.MessageHeader.CreateHeader(CustomBehaviorDefine.CUSTOM_MESSAGE_NAME_ACCOUNT_INFO, CustomBehaviorDefine.CUSTOM_MESSAGE_NAME_SPACE, this.accountInfo_));
            request.Headers.Add(System.ServiceModel.Channels.MessageHeader.CreateHeader(CustomBehaviorDefine.CUSTOM_MESSAGE_NAME_PRODUCT_VERSIONS, CustomBehaviorDefine.CUSTOM_MESSAGE_NAME_SPACE, this.productVersions_));

            // Returning null means AfterReceiveReply receives a null correlationState.
            return null;
        }

        /// <summary>
        /// After receive reply event handler.
        /// </summary>
        /// <param name="reply">reply data</param>
        /// <param name="correlationState">state</param>
        public void AfterReceiveReply(
            ref System.ServiceModel.Channels.Message reply,
            object correlationState)
        {
        }
    }
}
