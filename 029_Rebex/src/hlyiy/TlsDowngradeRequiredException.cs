/*
 * An exception derived from Tls13Exception that carries what a caller needs to redo a handshake at
 * another TLS version: the endpoint role, the requested version, the raw ClientHello bytes and the
 * received data to replay. The public constructor validates these values and stores them in
 * properties with private setters, so they cannot change after the exception is created.
 * PendingTask is the only property that can be assigned later, and only from within the assembly.
 */
using System;
using System.Runtime.Serialization;
using System.Threading.Tasks;

namespace hlyiy
{
    internal class TlsDowngradeRequiredException : Rebex.Net.Tls13.Tls13Exception
    {
        public const string DowngradeRequiredMessage = "TLS 1.3 - downgrade required.";

        mqiel<byte> clientHelloRawData;

        iwbtu endPointRole;

        rhjpg requestedTlsVersion;

        mqiel<byte> replayReceivedData;

        Task pendingTask;

        /// <summary>
        /// Throws an ArgumentException naming the parameter if the role is zero or if either buffer
        /// has its tuxbl flag set; requestedTlsVersion is stored without any check.
        /// </summary>
        public TlsDowngradeRequiredException(iwbtu endPointRole, rhjpg requestedTlsVersion, mqiel<byte> clientHelloRawData, mqiel<byte> replayReceivedData) : base("TLS 1.3 - downgrade required.")
        {
            if (endPointRole == 0)
            {
                throw new ArgumentException("endPointRole");
            }
            if (clientHelloRawData.tuxbl)
            {
                throw new ArgumentException("clientHelloRawData");
            }
            if (replayReceivedData.tuxbl)
            {
                throw new ArgumentException("replayReceivedData");
            }
            this.EndPointRole = endPointRole;
            this.RequestedTlsVersion = requestedTlsVersion;
            this.ReplayReceivedData = replayReceivedData;
            this.ClientHelloRawData = clientHelloRawData;
        }

        /// <summary>
        /// Only base state is restored here; the four fields declared in this class stay at their
        /// defaults after deserialization.
        /// </summary>
        protected TlsDowngradeRequiredException(SerializationInfo info, StreamingContext context) : base(info, context)
        {
        }

        public mqiel<byte> ClientHelloRawData
        {
            get
            {
                return this.clientHelloRawData;
            }

            private set
            {
                this.clientHelloRawData = value;
            }
        }

        /// <summary>
        /// Returns the fixed value caawr.nyvfx regardless of the constructor arguments.
        /// </summary>
        public override caawr Type
        {
            get
            {
                return caawr.nyvfx;
            }
        }

        public iwbtu EndPointRole
        {
            get
            {
                return this.endPointRole;
            }

            private set
            {
                this.endPointRole = value;
            }
        }

        public rhjpg RequestedTlsVersion
        {
            get
            {
                return this.requestedTlsVersion;
            }

            private set
            {
                this.requestedTlsVersion = value;
            }
        }

        public mqiel<byte> ReplayReceivedData
        {
            get
            {
                return this.replayReceivedData;
            }

            private set
            {
                this.replayReceivedData = value;
            }
        }

        /// <summary>
        /// Null until assigned, since the constructor never sets it.
        /// </summary>
        public Task PendingTask
        {
            get
            {
                return this.pendingTask;
            }

            internal set
            {
                this.pendingTask = value;
            }
        }
    }
}
