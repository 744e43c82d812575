/*
 * Carries the list of authentication methods that can continue and a partial-success flag: parsing
 * splits the comma-separated list, and DA joins it back with commas and writes the flag after it.
 */
using System;
using Rebex.IO;

namespace Rebex.Net.Protocols.Ssh.Packets
{
    internal class XIM : KEA
    {
        string[] methods;
        bool partialSuccess;


        public XIM(Rebex.IO.PX input)
            : base(YDM.BD)
        {
            try {
                // Empty entries are dropped, so an empty string gives an empty array and a,,b
                // gives just a and b.
                methods = input.ZD().Split(new char[] { ',' }, StringSplitOptions.RemoveEmptyEntries);
                partialSuccess = input.FD() != 0;
            }
            catch (Exception e) {
                throw new AFM(false, ODM.D, "Error while parsing packet.", e);
            }
        }

        public XIM(bool aPartialSuccess, params string[] methods)
            : base(YDM.BD)
        {
            // A null list becomes an empty array so DA's join writes an empty string instead of
            // failing.
            if (methods == null) {
                this.methods = new string[] { };
            }
            else {
                this.methods = methods;
            }
            partialSuccess = aPartialSuccess;
        }

        protected override void DA(Rebex.IO.PX output)
        {
            output.UD(string.Join(",", methods));
            output.UD(partialSuccess);
        }
        /// <summary>
        /// name-list authentications that can continue
        /// </summary>
        public string[] OA
        {
            get { return methods; }
        }
        /// <summary>
        /// boolean   partial_success
        /// TRUE if the authentication was successful but the server wants other authentication types
        /// </summary>
        public bool HA
        {
            get { return partialSuccess; }
        }
    }
}
