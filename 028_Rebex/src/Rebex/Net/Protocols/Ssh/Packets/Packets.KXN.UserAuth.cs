using System;
using Rebex.IO;

namespace Rebex.Net.Protocols.Ssh.Packets
{
    /// <summary>
    /// Lists the login methods that may still be tried.
    /// </summary>
    internal class UserAuthFailurePacket : SHN
    {
        string[] methods;
        bool partialSuccess;


        public UserAuthFailurePacket(YM input)
            : base(CFN.QE)
        {
            try {
                methods = input.NZ();
                partialSuccess = input.DE();
            }
            catch (Exception e) {
                throw new HKN(false, TFN.M, "Error while parsing packet.", e);
            }
        }

        public UserAuthFailurePacket(bool aPartialSuccess, params string[] methods)
            : base(CFN.QE)
        {
            // A null list is stored as an empty array so that writing does not fail.
            if (methods == null) {
                this.methods = new string[] { };
            }
            else {
                this.methods = methods;
            }
            partialSuccess = aPartialSuccess;
        }

        protected override void MG(YM output)
        {
            output.SE(methods);
            output.SE(partialSuccess);
        }
        /// <summary>
        /// name-list authentications that can continue
        /// </summary>
        public string[] Methods
        {
            get { return methods; }
        }
        /// <summary>
        /// boolean   partial_success
        /// TRUE if the authentication was successful but the server wants other authentication types
        /// </summary>
        public bool PartialSuccess
        {
            get { return partialSuccess; }
        }
    }
}
