// Stand-in for the engineering server (see EngineeringServer.cs): the Revision service. Each
// Start (one svn connection of the client, named by the SvnCommunicatorId header) runs
// "svnserve -t -r <projects folder> --tunnel-user <the session's user>"; Request writes the
// client's bytes to its input and its output goes back by the callback's Reply, an empty Reply
// when it ends. End closes it. The repositories' hooks check the server's lock records.
using System;
using System.Collections.Concurrent;
using System.Diagnostics;
using System.IO;
using System.ServiceModel;
using System.ServiceModel.Channels;
using System.Threading;
using Welbetor.IA.daltaRix.ChronusENG.Services.Revision.Channels;
using Welbetor.IA.daltaRix.ChronusENG.Services.Revision.CLI.Services.Revision;
using Welbetor.IA.daltaRix.ChronusENG.Services.WCF.Behavior;
using Welbetor.IA.daltaRix.ChronusENG.Services.WCF.KeepAlive;

namespace Welbetor.IA.daltaRix.ChronusENG.Services.StandIn
{
    /// <summary>
    /// The server's side of IRevisionCommunicationService (same name and operations; the client's
    /// interface adds the channel's own members, which a service does not implement).
    /// </summary>
    [ServiceContract(Name = "IRevisionCommunicationService", SessionMode = SessionMode.Required, CallbackContract = typeof(IRevisionCommunicationServiceCallback))]
    public interface IRevisionCommunicationServer : ISustainableChannel
    {
        [OperationContract]
        void Start(string path);

        [OperationContract]
        void Request(Stream stream);

        [OperationContract]
        void End();

        [OperationContract]
        ServiceResult GetSessionId(out SessionId sessionId);
    }

    public partial class EngineeringServer : IRevisionCommunicationServer
    {
        private static readonly ConcurrentDictionary<string, SvnServe> svnServes = new ConcurrentDictionary<string, SvnServe>();

        static partial void AddRevisionEndpoints(ServiceHost host, Binding binding, Uri listenUri)
        {
            host.AddServiceEndpoint(typeof(IRevisionCommunicationServer), binding, "Revision", listenUri);
            host.AddServiceEndpoint(typeof(IRepositoryOperationService), binding, "Revision/Operation", listenUri);
        }

        static partial void CloseRevisionSessions()
        {
            foreach (var key in svnServes.Keys)
            {
                SvnServe svnServe;
                if (svnServes.TryRemove(key, out svnServe))
                {
                    svnServe.Dispose();
                }
            }
        }

        public void Start(string path)
        {
            var account = CurrentAccount();
            if (account == null)
            {
                throw new FaultException(NoAccountResult().ToString());
            }
            var id = CurrentCommunicatorId();
            var callback = OperationContext.Current.GetCallbackChannel<IRevisionCommunicationServiceCallback>();
            Data.PrepareRepositories();
            var svnServe = new SvnServe(Data.ProjectsFolder, account.Account, data => callback.Reply(id, data));
            svnServes[SvnServeKey(id)] = svnServe;
            svnServe.Start();
        }

        public void Request(Stream stream)
        {
            SvnServe svnServe;
            if (!svnServes.TryGetValue(SvnServeKey(CurrentCommunicatorId()), out svnServe))
            {
                throw new FaultException("No svn connection is started for this communicator.");
            }
            svnServe.Write(stream);
        }

        public void End()
        {
            SvnServe svnServe;
            if (svnServes.TryRemove(SvnServeKey(CurrentCommunicatorId()), out svnServe))
            {
                svnServe.Dispose();
            }
        }

        public ServiceResult GetSessionId(out SessionId sessionId)
        {
            sessionId = null;
            if (CurrentAccount() == null)
            {
                return NoAccountResult();
            }
            sessionId = new SessionId(OperationContext.Current.SessionId);
            return new ServiceResult();
        }

        private static CommunicatorIdCLI CurrentCommunicatorId()
        {
            var id = GetHeader<CommunicatorIdCLI>(CustomBehaviorDefine.CUSTOM_MESSAGE_NAME_SVN_COMM_ID);
            if (id == null)
            {
                throw new FaultException("The request names no svn communicator.");
            }
            return id;
        }

        private static string SvnServeKey(CommunicatorIdCLI id)
        {
            return OperationContext.Current.SessionId + "/" + id;
        }

        /// <summary>One svnserve in tunnel mode, its output sent back as it comes.</summary>
        private sealed class SvnServe : IDisposable
        {
            private readonly Process process;
            private readonly Action<byte[]> reply;

            // Set by End: the client has closed the connection, so nothing more goes back (the
            // client would only drop a Reply for a communicator it no longer knows).
            private volatile bool ended;

            public SvnServe(string root, string user, Action<byte[]> reply)
            {
                this.reply = reply;
                var info = new ProcessStartInfo("svnserve", "-t -r \"" + root + "\" --tunnel-user \"" + user.Replace("\\", "\\\\").Replace("\"", "\\\"") + "\"")
                {
                    UseShellExecute = false,
                    RedirectStandardInput = true,
                    RedirectStandardOutput = true,
                    RedirectStandardError = true,
                    CreateNoWindow = true,
                };
                this.process = new Process { StartInfo = info };
            }

            public void Start()
            {
                this.process.Start();
                this.process.StandardError.ReadToEndAsync();
                var reader = new Thread(this.Pump) { IsBackground = true, Name = "svnserve output" };
                reader.Start();
            }

            public void Write(Stream stream)
            {
                Stream input = this.process.StandardInput.BaseStream;
                stream.CopyTo(input);
                input.Flush();
            }

            public void Dispose()
            {
                this.ended = true;
                try
                {
                    this.process.StandardInput.Close();
                    if (!this.process.WaitForExit(5000))
                    {
                        this.process.Kill();
                    }
                }
                catch (InvalidOperationException)
                {
                }
                catch (IOException)
                {
                }
            }

            private void Pump()
            {
                var buffer = new byte[65536];
                Stream output = this.process.StandardOutput.BaseStream;
                try
                {
                    int read;
                    while ((read = output.Read(buffer, 0, buffer.Length)) > 0 && !this.ended)
                    {
                        var data = new byte[read];
                        Array.Copy(buffer, data, read);
                        this.reply(data);
                    }
                    if (!this.ended)
                    {
                        this.reply(new byte[0]);
                    }
                }
                catch (Exception)
                {
                    // The client is gone: its svn connection ends with it.
                    this.Dispose();
                }
            }
        }
    }
}
