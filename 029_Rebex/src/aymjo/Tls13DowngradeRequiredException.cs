using System;
using Rebex;
using System.Threading.Tasks;
using System.Runtime.Serialization;
using Rebex.Net.Tls13;

#pragma warning disable 1591
#pragma warning disable 419
namespace aymjo {
    ////
    // Summary:
    //     The exception that is thrown when TLS downgrade is required.
    [Serializable()]
    internal class Tls13DowngradeRequiredException: Tls13Exception {
        
        // Summary:
        //     The exception message.
        public const string DowngradeMessage = "TLS 1.3 - downgrade required.";

        private lpinh<Byte> clientHelloRawData;

        private klafq endPointRole;

        private hfgcr cipherSuite;

        private lpinh<Byte> replayReceivedData;

        private Task testServerPskTask;

        public Tls13DowngradeRequiredException (klafq endPointRole, hfgcr cipherSuite, lpinh<Byte> clientHelloRawData, lpinh<Byte> replayReceivedData):
                base(DowngradeMessage) {
            // The default role value is rejected, so every instance built here has an explicit
            // role.
            if (endPointRole == default(klafq)) throw new ArgumentException("endPointRole");
            // Both buffers are rejected when swjme is set; the cipher suite is stored without any
            // check.
            if (clientHelloRawData.swjme) throw new ArgumentException("clientHelloRawData");
            if (replayReceivedData.swjme) throw new ArgumentException("replayReceivedData");
            this.EndPointRole = endPointRole;
            this.CipherSuite = cipherSuite;
            this.ReplayReceivedData = replayReceivedData;
            this.ClientHelloRawData = clientHelloRawData;
        }
        /// <summary>
        /// Only the base state is restored here, so after deserialization the role, cipher suite,
        /// both data buffers and the task keep their default values.
        /// </summary>
        protected Tls13DowngradeRequiredException (SerializationInfo info, StreamingContext context):
                base(info, context) { }
        
        // Summary:
        //     Gets raw data of the ClientHello message in the cached handshake context.
        // Returns:
        //     The raw data of the ClientHello message in the cached PSK.
        public lpinh<Byte> ClientHelloRawData {
            get { return this.clientHelloRawData; }
            private set { this.clientHelloRawData = value; }
        }
        
        // Summary:
        //     Gets the type of exception.
        // Returns:
        //     The type of the TLS 1.3 exception.
        public override qztbx Type {
            // Every instance reports the same type value, whatever the role or cipher suite.
            get { return qztbx.tweqb; }
        }
        
        // Summary:
        //     Gets the end point role.
        // Returns:
        //     The end point role.
        public klafq EndPointRole {
            get { return this.endPointRole; }
            private set { this.endPointRole = value; }
        }
        
        // Summary:
        //     Gets the negotiated cipher suite.
        // Returns:
        //     The negotiated cipher suite.
        public hfgcr CipherSuite {
            get { return this.cipherSuite; }
            private set { this.cipherSuite = value; }
        }
        
        // Summary:
        //     Gets the application data replayed by PSK server.
        // Returns:
        //     The application data replayed by PSK server.
        public lpinh<Byte> ReplayReceivedData {
            get { return this.replayReceivedData; }
            private set { this.replayReceivedData = value; }
        }
        
        // Summary:
        //     Gets the task for test server PSK.
        // Returns:
        //     The task for test server PSK. If no task is available, null is returned.
        public Task TestServerPskTask {
            get { return this.testServerPskTask; }
            // The constructor never sets this, so it stays null until code in the same assembly
            // attaches a task.
            internal set { this.testServerPskTask = value; }
        }
    }
}
#pragma warning restore 419
#pragma warning restore 1591
