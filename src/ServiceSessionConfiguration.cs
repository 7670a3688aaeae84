using System;
using System.Net;
using Welbetor.IA.daltaRix.ChronusENG.Log;
using System.Globalization;

namespace Welbetor.IA.daltaRix.ChronusENG.Services
{
    /// <summary>
    /// Represents the configuration of a <see cref="ServiceSession"/>.
    /// </summary>    
    public class ServiceSessionConfiguration
    {
        private ILogger logger;

        /// <summary>
        /// Returns the IP address.
        /// </summary>
        [Obsolete("Seaver team deletes this property on May 30. Please use HostNameOrAddress.", true)]
        public IPAddress IPAddress { get; private set; }

        /// <summary>
        /// Returns the Host Name Or Address.
        /// </summary>
        public string HostNameOrAddress { get; private set; }

        /// <summary>
        /// Returns the port number.
        /// </summary>
        public uint PortNumber { get; private set; }

        /// <summary>
        /// Initializes a new instance of the <see cref="ServiceSessionConfiguration"/> class.
        /// </summary>
        public ServiceSessionConfiguration(IPAddress ipAddress, uint portNumber)
        {
            // The logger is obtained before argument checks so it exists however construction
            // goes.
            logger = LoggerManager.Instance.GetLoggerByObject(this);

            if (ipAddress == null)
            {
                throw new ArgumentNullException("ipAddress");
            }

            // The address is stored as its string form, so both constructors end up with the same
            // host representation.
            logger.Debug("ServiceSessionConfiguration(IPAddress ipAddress, uint portNumber).ipAddress is " + ipAddress.ToString() + ". " + "portNumber is " + portNumber + ".");

            this.HostNameOrAddress = ipAddress.ToString();
            this.PortNumber = portNumber;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="ServiceSessionConfiguration"/> class.
        /// </summary>
        public ServiceSessionConfiguration(string hostNameOrAddress, uint portNumber)
        {
            logger = LoggerManager.Instance.GetLoggerByObject(this);

            // An empty host name is accepted here; only null is rejected.
            if (hostNameOrAddress == null)
            {
                throw new ArgumentNullException("hostNameOrAddress");
            }

            logger.Debug("ServiceSessionConfiguration(string hostNameOrAddress, uint portNumber).hostNameOrAddress is " + hostNameOrAddress + ". " + "portNumber is " + portNumber + ".");

            this.HostNameOrAddress = hostNameOrAddress;
            this.PortNumber = portNumber;
        }

        /// <summary>
        /// Returns the base URI.
        /// </summary>
        public Uri CreateBaseUri(string scheme)
        {
            return new Uri(String.Format(CultureInfo.CurrentCulture, "{0}://{1}:{2}/", scheme, this.HostNameOrAddress, this.PortNumber));
        }
    }
}
