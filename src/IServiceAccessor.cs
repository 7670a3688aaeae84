/*
 * Declares an initialize, connect and disconnect lifecycle interface. Obsolete with true turns any
 * use of it into a compile error.
 */
using System;

namespace Welbetor.IA.daltaRix.ChronusENG.Services
{
    /// <summary>
    /// サービスアクセサ型
    /// </summary>
    [Obsolete("Alex delete this on May 30. Please use SessionManager.", true)]
    public interface IServiceAccessor
    {
        bool IsInitialized { get; }

        bool IsConnected { get; }

        void Initialize();

        void Connect();

        void Disconnect();
    }
}
