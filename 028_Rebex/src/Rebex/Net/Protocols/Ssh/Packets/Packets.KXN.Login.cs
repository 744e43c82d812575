using System;
using Rebex.IO;

namespace Rebex.Net.Protocols.Ssh.Packets
{
    /// <summary>
    /// Login request message; methodName decides which of the other fields are written and read.
    /// </summary>
    internal class UserAuthRequestPacket : SHN
    {
        /// <summary>
        /// user to log in as
        /// </summary>
        string userName;

        /// <summary>
        /// name of the service the client wants to use after authentication (see SSH_MSG_SERVICE_REQUEST)
        /// </summary>
        string serviceName;

        /// <summary>
        /// name of authentication mechanism to use [password/publickey/keyboard-interactive/gssapi-keyex/none]
        /// </summary>
        string methodName;

        string password;
        string newPassword;

        /// <summary>
        /// submethods for keyboard-interactive authentication
        /// </summary>
        string[] submethods;

        string keyAlgorithm;
        byte[] keyBlob;
        byte[] signature;
        byte[] mic;
        /// <summary>
        /// Constructor for 'none' authentication
        /// </summary>
        public UserAuthRequestPacket(string user, string service)
            : base(CFN.SE)
        {
            userName = user;
            serviceName = service;
            methodName = "none";
        }

        /// <summary>
        /// Constructor for 'password' authentication
        /// </summary>
        public UserAuthRequestPacket(string user, string service, string aPassword)
            : base(CFN.SE)
        {
            userName = user;
            serviceName = service;
            methodName = "password";
            password = aPassword;
        }

        /// <summary>
        /// Constructor for gssapi-keyex authentication
        /// </summary>
        public UserAuthRequestPacket(string user, string service, byte[] aMic)
            : base(CFN.SE)
        {
            userName = user;
            serviceName = service;
            methodName = "gssapi-keyex";
            mic = aMic;
        }

        /// <summary>
        /// Constructor for keyboard-interactive authentication
        /// </summary>
        public UserAuthRequestPacket(string user, string service, string[] aSubmethods)
            : base(CFN.SE)
        {
            userName = user;
            serviceName = service;
            methodName = "keyboard-interactive";
            submethods = aSubmethods;
        }

        /// <summary>
        /// Constructor for 'publickey' authentication
        /// </summary>
        public UserAuthRequestPacket(string user, string service, string aAlgorithm, byte[] aBlob, byte[] aSignature)
            : base(CFN.SE)
        {
            userName = user;
            serviceName = service;
            methodName = "publickey";
            keyAlgorithm = aAlgorithm;
            keyBlob = aBlob;
            signature = aSignature;
        }

        /// <summary>
        /// Constructor (no data are copied, use only within 'using(mem){ ... }')
        /// </summary>
        public UserAuthRequestPacket(YM mem)
            : base(CFN.SE)
        {
            // Errors from the stream are wrapped into one parse error so the caller sees a single
            // failure type.
            try {
                userName = mem.ZZ();
                serviceName = mem.ZZ();
                methodName = mem.ZZ();

                // Unknown methods, including keyboard-interactive, leave the method-specific
                // fields null.
                switch (methodName) {
                // simple password
                case "password": {
                        // When this flag is set, a new password follows the current one.
                        bool firstRequest = mem.DE();
                        password = mem.ZZ();
                        if (firstRequest) {
                            newPassword = mem.ZZ(); // new password
                        }
                        break;
                    }

                // public key
                case "publickey": {
                        // The signature is present only when this flag is set; without it the
                        // request just asks whether the key would be accepted.
                        bool hasSignature = mem.DE();
                        keyAlgorithm = mem.ZZ();
                        keyBlob = mem.PZ();
                        if (hasSignature) {
                            signature = mem.PZ();
                        }
                        break;
                    }

                // gssapi-keyex authentication
                case "gssapi-keyex": {
                        mic = mem.PZ();
                        break;
                    }
                }
            }
            catch (Exception e) {
                throw new HKN(false, TFN.M, "Error while parsing packet.", e);
            }
        }

        /// <summary>
        /// The flag fields are derived from null checks, so a null newPassword or signature leaves
        /// out both the flag and the field.
        /// </summary>
        protected override void MG(YM output)
        {
            output.SE(userName);
            output.SE(serviceName);
            switch (methodName) {
            // simple password
            case "password":
                output.SE(methodName);
                output.SE(newPassword != null);
                output.SE(password);
                if (newPassword != null) {
                    output.SE(newPassword);
                }
                break;

            // public key
            case "publickey":
                output.SE(methodName);
                output.SE(signature != null);
                output.SE(keyAlgorithm);
                output.LE(keyBlob);
                if (signature != null) {
                    output.LE(signature);
                }
                break;

            // keyboard-interactive authentication
            case "keyboard-interactive":
                output.SE(methodName);
                // The empty string fills the language field that precedes the submethods.
                output.SE("");
                output.SE(submethods);
                break;

            // gssapi-keyex authentication
            case "gssapi-keyex":
                output.SE(methodName);
                output.LE(mic);
                break;

            // 'none'
            default:
                output.SE("none");
                break;
            }
        }

        /// <summary>
        /// string    user name [current]
        /// </summary>
        public string UserName
        {
            get { return userName; }
        }

        /// <summary>
        /// string    service name [current]
        /// </summary>
        public string ServiceName
        {
            get { return serviceName; }
        }

        /// <summary>
        /// string    method name [current] [password/publickey/none]
        /// </summary>
        public string MethodName
        {
            get { return methodName; }
        }

        /// <summary>
        /// password [current]
        /// </summary>
        public string Password
        {
            get { return password; }
        }

        /// <summary>
        /// new password
        /// </summary>
        public string NewPassword
        {
            get { return newPassword; }
        }

        /// <summary>
        /// public key algorithm name [current]
        /// </summary>
        public string KeyAlgorithm
        {
            get { return keyAlgorithm; }
        }

        /// <summary>
        /// public key blob [current]
        /// </summary>
        public byte[] KeyBlob
        {
            get { return keyBlob; }
        }

        /// <summary>
        /// public key signature [current]
        /// </summary>
        public byte[] Signature
        {
            get { return signature; }
        }

        /// <summary>
        /// gssapi-keyex MIC [current]
        /// </summary>
        public byte[] Mic
        {
            get { return mic; }
        }
    }
}
