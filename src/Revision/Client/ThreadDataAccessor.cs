using System.Threading;
using Welbetor.IA.daltaRix.ChronusENG.Services.Revision.Channels;
using Welbetor.IA.daltaRix.ChronusENG.Services.Revision.CLI.Services.Revision;
using Welbetor.IA.daltaRix.ChronusENG.Services.Util;

namespace Welbetor.IA.daltaRix.ChronusENG.Services.Revision.Client
{
    /// <summary>
    /// スレッドデータ読み書き
    /// Thread data read-write
    /// </summary>
    internal class ThreadDataAccessor
    {
        /// <summary>
        /// Identifier name service broker
        /// </summary>
        static private string IdNameServiceBroker  = "_ServiceBroker_";
        /// <summary>
        /// Identifier name repository
        /// </summary>
        static private string IdNameRepositoryId   = "_RepositoryId_";
        /// <summary>
        /// Identifier name communicator
        /// </summary>
        static private string IdNameCommunicatorId = "_CommunicatorId_";
        /// <summary>
        /// コミットのキャンセル可否
        /// Identifier name can cancel commit
        /// </summary>
        static private string IdNameCanCancelCommit = "_CanCancelCommit_";

        /// <summary>
        /// Sets the thread data.
        /// </summary>
        /// <param name="repositoryId">The repository identifier.</param>
        internal static void SetThreadData(RepositoryId repositoryId)
        {
            // Named data slots are per thread, so this value is seen only by code running on the
            // calling thread, and a later call on that thread overwrites it.
            Thread.SetData(Thread.GetNamedDataSlot(IdNameRepositoryId), repositoryId);
        }

        /// <summary>
        /// Sets the thread data.
        /// </summary>
        /// <param name="broker">The broker.</param>
        /// <param name="repositoryId">The repository identifier.</param>
        internal static void SetThreadData(IRevisionCommunicationServiceBroker broker, RepositoryId repositoryId)
        {
            Thread.SetData(Thread.GetNamedDataSlot(IdNameServiceBroker), broker);
            SetThreadData(repositoryId);
        }

        /// <summary>
        /// Sets the thread data.
        /// </summary>
        /// <param name="broker">The broker.</param>
        /// <param name="repositoryId">The repository identifier.</param>
        /// <param name="canCancelCommit">The can cancel commit.</param>
        internal static void SetThreadData(IRevisionCommunicationServiceBroker broker, RepositoryId repositoryId, CanCancelCommit canCancelCommit)
        {
            // The cancel flag is written before the broker and repository id, but all three calls
            // are plain writes, so the order has no effect on the result.
            Thread.SetData(Thread.GetNamedDataSlot(IdNameCanCancelCommit), canCancelCommit);
            SetThreadData(broker, repositoryId);
        }

        /// <summary>
        /// Sets the thread data.
        /// </summary>
        /// <param name="communicatorId">The communicator identifier.</param>
        internal static void SetThreadData(CommunicatorIdCLI communicatorId)
        {
            Thread.SetData(Thread.GetNamedDataSlot(IdNameCommunicatorId), communicatorId);
        }

        /// <summary>
        /// Tries to get thread data.
        /// </summary>
        /// <param name="repositoryId">The repository id.</param>
        /// <returns>true if the data is set.</returns>
        internal static bool TryToGetThreadData(out RepositoryId repositoryId)
        {
            // GetData returns null both when nothing was stored and when the slot holds an object
            // of another type, so false covers either case.
            repositoryId = GetData<RepositoryId>(IdNameRepositoryId);
            if (repositoryId == null)
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Tries to get thread data.
        /// </summary>
        /// <param name="broker">The broker.</param>
        /// <returns>true if the data is set.</returns>
        internal static bool TryToGetThreadData(out IRevisionCommunicationServiceBroker broker)
        {
            broker = GetData<IRevisionCommunicationServiceBroker>(IdNameServiceBroker);
            if (broker == null)
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Tries to get thread data.
        /// </summary>
        /// <param name="communicatorId">The communicator id.</param>
        /// <returns>true if the data is set.</returns>
        internal static bool TryToGetThreadData(out CommunicatorIdCLI communicatorId)
        {
            communicatorId = GetData<CommunicatorIdCLI>(IdNameCommunicatorId);
            if (communicatorId == null)
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// スレッドデータ書き込みをキャンセルを否する。
        /// </summary>
        internal static void DenyCancelCommit()
        {
            // This stores No explicitly, so it differs from the unset state, which CanCancelCommit
            // reads as Yes. Nothing shown here resets the slot back to Yes.
            Thread.SetData(Thread.GetNamedDataSlot(IdNameCanCancelCommit), CanCancelCommit.No);
        }

        /// <summary>
        /// コミットのキャンセルを行うことができるかを取得する。
        /// Obtains whether it is possible to perform cancel of commit.
        /// </summary>
        /// <value><c>true</c> if this instance can cancel commit; otherwise, <c>false</c>.</value>
        internal static CanCancelCommit CanCancelCommit
        {
            get
            {
                var slot = Thread.GetNamedDataSlot(IdNameCanCancelCommit);
                // GetNamedDataSlot allocates a slot when the name is new, so the null branch is
                // not expected to be taken. An unset slot is covered by the data check below.
                if (slot == null)
                {
                    return CanCancelCommit.Yes;
                }

                var data = Thread.GetData(slot);
                // Cancelling is allowed by default: a thread that never stored the flag gets Yes.
                if (data == null)
                {
                    return CanCancelCommit.Yes;
                }
                // This cast throws InvalidCastException if the slot holds something other than a
                // CanCancelCommit value.
                return (CanCancelCommit)data;
            }
        }

        private static T GetData<T>(string name) where T : class
        {
            var slot = Thread.GetNamedDataSlot(name);
            if (slot == null)
            {
                return null;
            }

            var data = Thread.GetData(slot);
            // The is-check rejects both null and values of the wrong type, so the cast below
            // always succeeds or gives null.
            if (!(data is T))
            {
                return null;
            }

            return data as T;
        }
    } 
}
