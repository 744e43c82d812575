using System;
using Rebex.IO;

namespace Rebex.Net.Protocols.Ssh.Packets
{
    /// <summary>
    /// Login request message; methodName decides which of the other fields are written and read.
    /// </summary>
    internal class UIM : KEA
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
        public UIM(string user, string service)
            : base(YDM.XD)
        {
            userName = user;
            serviceName = service;
            methodName = "none";
        }

        /// <summary>
        /// Constructor for 'password' authentication
        /// </summary>
        public UIM(string user, string service, string aPassword)
            : base(YDM.XD)
        {
            userName = user;
            serviceName = service;
            methodName = "password";
            password = aPassword;
        }

        /// <summary>
        /// Constructor for gssapi-keyex authentication
        /// </summary>
        public UIM(string user, string service, byte[] aMic)
            : base(YDM.XD)
        {
            userName = user;
            serviceName = service;
            methodName = "gssapi-keyex";
            mic = aMic;
        }

        /// <summary>
        /// Constructor for keyboard-interactive authentication
        /// </summary>
        public UIM(string user, string service, string[] aSubmethods)
            : base(YDM.XD)
        {
            userName = user;
            serviceName = service;
            methodName = "keyboard-interactive";
            submethods = aSubmethods;
        }

        /// <summary>
        /// Constructor for 'publickey' authentication
        /// </summary>
        public UIM(string user, string service, string aAlgorithm, byte[] aBlob, byte[] aSignature)
            : base(YDM.XD)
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
        public UIM(Rebex.IO.PX mem)
            : base(YDM.XD)
        {
            // Errors from the stream are wrapped into one parse error so the caller sees a single
            // failure type.
            try {
                userName = mem.ZD();
                serviceName = mem.ZD();
                methodName = mem.ZD();

                // Unknown methods, including keyboard-interactive, leave the method-specific
                // fields null.
                switch (methodName) {
                // simple password
                case "password": {
                        // When this flag is set, a new password follows the current one.
                        bool firstRequest = mem.FD() != 0;
                        password = mem.ZD();
                        if (firstRequest) {
                            newPassword = mem.ZD(); // new password
                        }
                        break;
                    }

                // public key
                case "publickey": {
                        // The signature is present only when this flag is set; without it the
                        // request just asks whether the key would be accepted.
                        bool hasSignature = mem.FD() != 0;
                        keyAlgorithm = mem.ZD();
                        keyBlob = mem.AD(mem.CD());
                        if (hasSignature) {
                            signature = mem.AD(mem.CD());
                        }
                        break;
                    }

                // gssapi-keyex authentication
                case "gssapi-keyex": {
                        mic = mem.AD(mem.CD());
                        break;
                    }
                }
            }
            catch (Exception e) {
                throw new AFM(false, ODM.D, "Error while parsing packet.", e);
            }
        }

        /// <summary>
        /// The flag fields are derived from null checks, so a null newPassword or signature leaves
        /// out both the flag and the field.
        /// </summary>
        protected override void DA(Rebex.IO.PX output)
        {
            output.UD(userName);
            output.UD(serviceName);
            switch (methodName) {
            // simple password
            case "password":
                output.UD(methodName);
                output.UD(newPassword != null);
                output.UD(password);
                if (newPassword != null) {
                    output.UD(newPassword);
                }
                break;

            // public key
            case "publickey":
                output.UD(methodName);
                output.UD(signature != null);
                output.UD(keyAlgorithm);
                output.GD(keyBlob);
                if (signature != null) {
                    output.GD(signature);
                }
                break;

            // keyboard-interactive authentication
            case "keyboard-interactive":
                output.UD(methodName);
                // The empty string fills the language field that precedes the submethods.
                output.UD("");
                output.UD(string.Join(",", submethods));
                break;

            // gssapi-keyex authentication
            case "gssapi-keyex":
                output.UD(methodName);
                output.GD(mic);
                break;

            // 'none'
            default:
                output.UD("none");
                break;
            }
        }

        /// <summary>
        /// string    user name [current]
        /// </summary>
        public string VA
        {
            get { return userName; }
        }

        /// <summary>
        /// string    service name [current]
        /// </summary>
        public string RA
        {
            get { return serviceName; }
        }

        /// <summary>
        /// string    method name [current] [password/publickey/none]
        /// </summary>
        public string UA
        {
            get { return methodName; }
        }

        /// <summary>
        /// password [current]
        /// </summary>
        public string XA
        {
            get { return password; }
        }

        /// <summary>
        /// new password
        /// </summary>
        public string BA
        {
            get { return newPassword; }
        }

        /// <summary>
        /// public key algorithm name [current]
        /// </summary>
        public string LA
        {
            get { return keyAlgorithm; }
        }

        /// <summary>
        /// public key blob [current]
        /// </summary>
        public byte[] GA
        {
            get { return keyBlob; }
        }

        /// <summary>
        /// public key signature [current]
        /// </summary>
        public byte[] KA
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
