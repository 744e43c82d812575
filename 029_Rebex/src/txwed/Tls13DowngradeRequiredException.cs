/*
 * Holds the details of a TLS 1.3 "downgrade required" condition as an exception: the endpoint
 * role, the requested version, the raw ClientHello bytes and received data to replay. The
 * constructor validates its arguments and stores them through private setters, so these values are
 * fixed once the exception exists. CommunicationTask is the one exception to this: it is left
 * unset by the constructor and can be assigned afterwards by code in the same assembly.
 */
using System;
using System.Runtime.Serialization;
using System.Threading.Tasks;
using Rebex;
using Rebex.Net.Tls13;

namespace txwed
{
    internal class Tls13DowngradeRequiredException : Tls13Exception
    {
        /// <summary>
        /// Same text as the literal passed to the base constructor below, so a change to one should
        /// be made to the other as well.
        /// </summary>
        public const string DowngradeRequiredMessage = "TLS 1.3 - downgrade required.";
        private tgtze<byte> clientHelloRawData;
        private ftece endPointRole;
        private dceed requestedTlsVersion;
        private tgtze<byte> replayReceivedData;
        private Task communicationTask;

        /// <summary>
        /// Checks run in order: role, then ClientHello data, then replay data. The first failure
        /// throws an ArgumentException naming that parameter. requestedTlsVersion is stored without
        /// any check.
        /// </summary>
        public Tls13DowngradeRequiredException(ftece endPointRole, dceed requestedTlsVersion, tgtze<byte> clientHelloRawData, tgtze<byte> replayReceivedData) : base("TLS 1.3 - downgrade required.")
        {
            if (endPointRole == ftece.hqnco)
            {
                throw new ArgumentException("endPointRole");
            }
            if (clientHelloRawData.ucnny)
            {
                throw new ArgumentException("clientHelloRawData");
            }
            if (replayReceivedData.ucnny)
            {
                throw new ArgumentException("replayReceivedData");
            }
            EndPointRole = endPointRole;
            RequestedTlsVersion = requestedTlsVersion;
            ReplayReceivedData = replayReceivedData;
            ClientHelloRawData = clientHelloRawData;
        }

        /// <summary>
        /// Serialization constructor that restores only base-class state, so the fields declared
        /// here keep their default values.
        /// </summary>
        protected Tls13DowngradeRequiredException(SerializationInfo info, StreamingContext context) : base(info, context)
        {
        }

        public tgtze<byte> ClientHelloRawData
        {
            get
            {
                return clientHelloRawData;
            }
            private set
            {
                clientHelloRawData = value;
            }
        }

        /// <summary>
        /// Always returns gskpw.hhywr, whatever arguments the exception was built with.
        /// </summary>
        public override gskpw Type => gskpw.hhywr;

        /// <summary>
        /// Gets the type of the endpoint where the exception occurred.
        /// </summary>
        public ftece EndPointRole
        {
            get
            {
                return endPointRole;
            }
            private set
            {
                endPointRole = value;
            }
        }

        /// <summary>
        /// Gets the requested TLS version.
        /// </summary>
        public dceed RequestedTlsVersion
        {
            get
            {
                return requestedTlsVersion;
            }
            private set
            {
                requestedTlsVersion = value;
            }
        }

        /// <summary>
        /// Gets the received data to be replayed.
        /// </summary>
        public tgtze<byte> ReplayReceivedData
        {
            get
            {
                return replayReceivedData;
            }
            private set
            {
                replayReceivedData = value;
            }
        }

        /// <summary>
        /// Gets a task that represents the underlying communication.
        /// </summary>
        public Task CommunicationTask
        {
            get
            {
                return communicationTask;
            }
            // Stays null until internal code assigns it, because the constructor never sets it.
            internal set
            {
                communicationTask = value;
            }
        }
    }
}
