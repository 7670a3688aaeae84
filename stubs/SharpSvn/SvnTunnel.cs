// Part of the SharpSvn replacement (see SharpSvn.csproj): svn's own tunnel mechanism carries the
// connections to the repositories of a registered scheme. An svn command gets svn+chronus:// URLs
// and a tunnel agent (a small bash script) that connects to a loopback socket this class listens
// on; the bytes of each such connection go through the registered ISvnTunnel handler, on the
// thread that runs the svn command (as svn's tunnel callbacks run on the caller's thread).
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;

namespace SharpSvn
{
    /// <summary>Carries svn's connections to the repositories of one scheme.</summary>
    public interface ISvnTunnel
    {
        /// <summary>The URL scheme whose repositories go through the tunnel.</summary>
        string Scheme { get; }

        object Open(string scheme, string host, ushort port, string path);

        void Send(object connection, byte[] data);

        /// <summary>At most maxSize bytes from the server; an empty array when it has ended.</summary>
        byte[] Receive(object connection, int maxSize);

        void Close(object connection);
    }

    public static class SvnTunnel
    {
        internal const string Name = "chronus";

        private const string UrlPrefix = "svn+" + Name + "://";

        private static readonly object agentLock = new object();

        private static string agentPath;

        /// <summary>The handler svn's connections go through; none: the scheme's URLs are not reachable.</summary>
        public static ISvnTunnel Handler { get; set; }

        /// <summary>The URL svn's command line gets for a URI: the tunnel's URL for the handler's scheme.</summary>
        internal static string ToSvnUrl(Uri uri)
        {
            var handler = Handler;
            if (handler != null && string.Equals(uri.Scheme, handler.Scheme, StringComparison.OrdinalIgnoreCase))
            {
                return UrlPrefix + uri.Authority + uri.AbsolutePath;
            }
            return uri.AbsoluteUri;
        }

        /// <summary>The URI of a URL svn printed: the handler's scheme for the tunnel's URLs.</summary>
        internal static Uri FromSvnUrl(string url)
        {
            if (string.IsNullOrEmpty(url))
            {
                return null;
            }
            var handler = Handler;
            if (handler != null && url.StartsWith(UrlPrefix, StringComparison.Ordinal))
            {
                return new Uri(handler.Scheme + "://" + url.Substring(UrlPrefix.Length));
            }
            return new Uri(url);
        }

        internal static bool IsTunnelUrl(string url)
        {
            return url != null && url.StartsWith(UrlPrefix, StringComparison.Ordinal);
        }

        /// <summary>The agent: connects stdin/stdout to the loopback port, after a first line naming the host svn asked for.</summary>
        internal static string AgentPath
        {
            get
            {
                lock (agentLock)
                {
                    if (agentPath == null || !File.Exists(agentPath))
                    {
                        string path = Path.Combine(Path.GetTempPath(), "sharpsvn-tunnel-" + Process.GetCurrentProcess().Id.ToString(CultureInfo.InvariantCulture) + ".sh");
                        File.WriteAllText(path,
                            "exec 3<>/dev/tcp/127.0.0.1/$1 || exit 1\n" +
                            "printf '%s\\n' \"$2\" >&3\n" +
                            "cat <&3 &\n" +
                            "cat >&3\n" +
                            "kill $! 2>/dev/null\n");
                        agentPath = path;
                    }
                    return agentPath;
                }
            }
        }
    }

    /// <summary>The loopback end of one svn command's tunnel connections.</summary>
    internal sealed class SvnTunnelRelay : IDisposable
    {
        private readonly ISvnTunnel handler;
        private readonly string path;
        private readonly TcpListener listener;
        private readonly List<Connection> connections = new List<Connection>();
        private Exception failure;
        private Process process;

        public SvnTunnelRelay(ISvnTunnel handler, string path)
        {
            this.handler = handler;
            this.path = string.IsNullOrEmpty(path) ? "/" : path;
            this.listener = new TcpListener(IPAddress.Loopback, 0);
            this.listener.Start();
        }

        /// <summary>The option that makes svn use the agent for svn+chronus:// URLs.</summary>
        public string ConfigOption
        {
            get
            {
                return string.Format(CultureInfo.InvariantCulture, "config:tunnels:{0}=bash {1} {2}", SvnTunnel.Name, SvnTunnel.AgentPath, ((IPEndPoint)this.listener.LocalEndpoint).Port);
            }
        }

        /// <summary>
        /// Relays the connections of the svn process until it ends, on the calling thread (the
        /// server's bytes come back on one thread per connection). A failure of the handler ends
        /// the process and is thrown.
        /// </summary>
        public void Pump(Process process, Func<bool> isCanceled)
        {
            this.process = process;
            var buffer = new byte[65536];
            while (true)
            {
                var readable = new List<Socket> { this.listener.Server };
                foreach (var c in this.connections)
                {
                    readable.Add(c.Socket);
                }
                Socket.Select(readable, null, null, 20000);
                foreach (var socket in readable)
                {
                    if (socket == this.listener.Server)
                    {
                        this.Accept();
                        continue;
                    }
                    var connection = this.connections.Find(x => x.Socket == socket);
                    int read = 0;
                    try
                    {
                        read = socket.Receive(buffer);
                    }
                    catch (SocketException)
                    {
                    }
                    if (read == 0)
                    {
                        this.Close(connection);
                        continue;
                    }
                    var data = new byte[read];
                    Array.Copy(buffer, data, read);
                    try
                    {
                        this.handler.Send(connection.Id, data);
                    }
                    catch (Exception ex)
                    {
                        this.Fail(process, ex);
                        this.Close(connection);
                    }
                }
                if (this.failure == null && isCanceled())
                {
                    this.Fail(process, new SvnOperationCanceledException("Operation canceled", (int)SvnErrorCode.SVN_ERR_CANCELLED, null));
                }
                if (process.HasExited && readable.Count == 0)
                {
                    break;
                }
            }
            foreach (var connection in this.connections.ToArray())
            {
                this.Close(connection);
            }
            if (this.failure != null)
            {
                throw this.failure;
            }
        }

        public void Dispose()
        {
            foreach (var connection in this.connections.ToArray())
            {
                this.Close(connection);
            }
            this.listener.Stop();
        }

        private void Accept()
        {
            Socket socket = this.listener.AcceptSocket();
            string hostAndPort = ReadLine(socket);
            string host = hostAndPort;
            ushort port = 0;
            int colon = hostAndPort.LastIndexOf(':');
            if (colon > 0 && hostAndPort.IndexOf(']') < colon)
            {
                host = hostAndPort.Substring(0, colon);
                ushort.TryParse(hostAndPort.Substring(colon + 1), NumberStyles.None, CultureInfo.InvariantCulture, out port);
            }
            object id;
            try
            {
                id = this.handler.Open(this.handler.Scheme, host.Trim('[', ']'), port, this.path);
            }
            catch (Exception ex)
            {
                // svn would wait for the server's greeting: the command ends with the failure.
                this.Fail(this.process, ex);
                socket.Close();
                return;
            }
            var connection = new Connection(socket, id);
            this.connections.Add(connection);
            var receiver = new Thread(() => this.Receive(connection)) { IsBackground = true, Name = "svn tunnel " + id };
            receiver.Start();
        }

        private void Receive(Connection connection)
        {
            try
            {
                while (true)
                {
                    byte[] data = this.handler.Receive(connection.Id, 65536);
                    if (data == null || data.Length == 0)
                    {
                        connection.Socket.Shutdown(SocketShutdown.Send);
                        return;
                    }
                    connection.Socket.Send(data);
                }
            }
            catch (Exception)
            {
                // The connection is closed (or the server's side failed): svn sees its end.
                try
                {
                    connection.Socket.Shutdown(SocketShutdown.Both);
                }
                catch (Exception)
                {
                }
            }
        }

        private void Close(Connection connection)
        {
            if (!this.connections.Remove(connection))
            {
                return;
            }
            try
            {
                this.handler.Close(connection.Id);
            }
            catch (Exception ex)
            {
                this.failure = this.failure ?? ex;
            }
            connection.Socket.Close();
        }

        private void Fail(Process process, Exception ex)
        {
            this.failure = this.failure ?? ex;
            try
            {
                if (!process.HasExited)
                {
                    process.Kill();
                }
            }
            catch (InvalidOperationException)
            {
            }
        }

        private static string ReadLine(Socket socket)
        {
            var line = new StringBuilder();
            var one = new byte[1];
            while (socket.Receive(one) == 1 && one[0] != (byte)'\n')
            {
                line.Append((char)one[0]);
            }
            return line.ToString();
        }

        private sealed class Connection
        {
            public Connection(Socket socket, object id)
            {
                this.Socket = socket;
                this.Id = id;
            }

            public Socket Socket { get; private set; }

            public object Id { get; private set; }
        }
    }
}
