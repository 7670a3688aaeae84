/*
 * WCF keep-alive: a disposable keeper collects channels and then starts sending sessions.
 */
using System;
using System.ServiceModel;

namespace Welbetor.IA.daltaRix.ChronusENG.Services.WCF.KeepAlive
{
    public interface ISessionKeeper : IDisposable
    {
        void AddChannel(ISustainableChannel sustainableChannel);
        void Start();
    }

    [ServiceContract]
    public interface ISustainableChannel
    {
        /// <summary>
        /// One-way, so the caller does not wait for a reply.
        /// </summary>
        [OperationContract(IsOneWay = true)]
        void KeepSession();
    }
}
