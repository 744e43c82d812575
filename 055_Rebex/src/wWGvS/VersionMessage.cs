/*
 * Parses an SFTP version reply. After type byte 2 comes the protocol version, then name/value
 * string pairs, which are read until the packet is used up and stored as extensions.
 * GetExtensionNames and GetExtension expose the pairs. Brand is a settable value that parsing does
 * not fill in.
 */
using System;
using System.Collections;
using System.Text;
using Rebex;

namespace wWGvS {

    // Message SSH_FXP_VERSION
    class VersionMessage : SftpMessage {

        readonly int _version;
        Rebex.Net.SftpServerBrand _brand;
        readonly Hashtable _extensions = new Hashtable();

        public Rebex.Net.SftpServerBrand Brand {
            get { return _brand; }
            set { _brand = value; }
        }

        public int Version {
            get { return _version; }
        }

        public string[] GetExtensionNames() {
            var result = new string[_extensions.Keys.Count];
            _extensions.Keys.CopyTo(result, 0);
            return result;
        }

        /// <summary>
        /// Returns null when no extension of that name was received.
        /// </summary>
        public string GetExtension(string name) {
            return _extensions[name] as string;
        }

        // Receiving
        public VersionMessage(byte[] buffer, int offset, int count, Encoding encoding) {
            var stream = new PacketReader(buffer, offset, count, encoding);
            byte type = stream.ReadByte();
            if (type != 2)
                throw new InvalidOperationException("Invalid message.");
            _version = (int)stream.ReadUInt32();
            while (stream.Remaining > 0) {
                string name = stream.ReadString();
                string value = stream.ReadString();
                // Hashtable.Add throws ArgumentException if the same name arrives twice. A
                // trailing name with no value makes ReadString throw InvalidOperationException.
                _extensions.Add(name, value);
            }
        }

        public override string ToString() {
            var invariantCulture = System.Globalization.CultureInfo.InvariantCulture;
            string message = "SSH_FXP_VERSION ({0}, {1} extension{2})";
            
            return string.Format(invariantCulture, message, 
                _version, _extensions.Count, _extensions.Count != 1 ? "s" : "");
        }
    }

}
