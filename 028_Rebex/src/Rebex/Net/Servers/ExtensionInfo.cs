/*
 * Holds the named extension values of an SSH extension-info message as a map from name to raw
 * bytes, and converts them to and from the payload wire form. The parsing constructor reads a
 * count followed by that many name/value pairs, and WriteCore writes the same layout in the map's
 * enumeration order. GetAlgorithms and SetAlgorithms treat the server-sig-algs entry as a
 * comma-separated name list.
 */
using System;
using System.Collections.Generic;
using System.Text;
using Rebex.Net.Protocols.Ssh;

namespace Rebex.Net.Servers
{
    internal class ExtensionInfo : SessionExtension
    {
        private const string ServerSigAlgs = "server-sig-algs";

        public string[] GetAlgorithms()
        {
            byte[] value;
            // Returns null when the entry is absent, so callers can tell a missing entry from an
            // empty one. An empty stored value splits to a single empty string.
            if (!extensions.TryGetValue(ServerSigAlgs, out value))
            {
                return null;
            }

            return TextEncodings.Default.GetString(value).Split(',', StringSplitOptions.None);
        }

        public void SetAlgorithms(string[] algs)
        {
            // Overwrites any earlier value. For example, {"a","b"} is stored as the bytes of
            // "a,b".
            extensions[ServerSigAlgs] = Encoding.ASCII.GetBytes(string.Join(",", algs));
        }

        protected override void WriteCore(SshPayload payload)
        {
            payload.Write(extensions.Count);
            using (OrderedMap<string, byte[]>.Enumerator enumerator = extensions.GetEnumerator())
            {
                while (enumerator.MoveNext())
                {
                    KeyValuePair<string, byte[]> keyValuePair = enumerator.Current;
                    payload.WriteString(keyValuePair.Key);
                    payload.WriteByteString(keyValuePair.Value);
                }
            }
        }

        private readonly OrderedMap<string, byte[]> extensions = new OrderedMap<string, byte[]>();

        public ExtensionInfo() : base(TransportExtensionPackage.ExtensionInfo)
        {
        }

        public ExtensionInfo(SshPayload payload)
            : base(TransportExtensionPackage.ExtensionInfo)
        {
            try
            {
                int entryCount = payload.ReadInt32();
                // A zero or negative count reads nothing. A repeated name keeps the last value
                // read, because the indexer overwrites.
                while (entryCount-- > 0)
                {
                    string key = payload.ReadString();
                    byte[] value = payload.ReadByteString();
                    extensions[key] = value;
                }
            }
            catch (Exception innerException)
            {
                // Any read failure, whatever its type, is reported as a local InvalidData
                // SshException that keeps the original as its inner exception.
                throw new SshException(isRemote: false, SshExceptionCode.InvalidData, cf.cu(28454), innerException);
            }
        }
    }
}
