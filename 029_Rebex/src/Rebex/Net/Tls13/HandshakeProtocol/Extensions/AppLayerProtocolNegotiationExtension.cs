/*
 * Models the TLS ALPN extension both ways: it can be built from protocol names to send, or parsed
 * from received bytes. Its role depends on the parent message. Under ClientHello it holds an
 * offered list of names; under any other message it holds one selected name. Sending takes two
 * calls in order. DoGetExtensionLength encodes every name as UTF-8 and caches the bytes and sizes
 * in fields, and DoSerialize then writes only those cached values. Parsing reads a 2-byte
 * extension length, a 2-byte list length and the length-prefixed names, and rejects any bytes left
 * over.
 */
using System;
using System.Linq;
using System.Text;
using Rebex.IO;
using Rebex.Net.Tls13.Utils;
using Rebex.Utils;
using Rebex.Net.Tls13.HandshakeProtocol.Messages;

namespace Rebex.Net.Tls13.HandshakeProtocol.Extensions
{
    /// <summary>
    /// ALPN Section 3.1.
    /// </summary>
    internal class AppLayerProtocolNegotiationExtension : Extension, IEquatable<AppLayerProtocolNegotiationExtension>
    {
        /// <summary>
        /// Holds the offered names for ClientHello, or the one selected name otherwise; the sending
        /// constructor rejects an empty set.
        /// </summary>
        [ReadOnlyField]
        private OneItemOrArray<string> _appProtocolNames;

        /// <summary>
        /// The two role flags are always set as opposites: _hasProtocolNames for ClientHello,
        /// _hasSelectedProtocol for every other parent message.
        /// </summary>
        [ReadOnlyField]
        private bool _hasProtocolNames;

        [ReadOnlyField]
        private bool _hasSelectedProtocol;
        
        /// <summary>
        /// Cache filled only by DoGetExtensionLength and read by DoSerialize. It holds the UTF-8
        /// bytes of each name, the sum of (name length + 1) over all names, and that sum plus the
        /// 2-byte list-length prefix.
        /// </summary>
        private OneItemOrArray<ArrayView<byte>> _serializedProtocols;
        private int _protocolsSize;
        private ushort _fullExtensionSize;

        /// <summary>
        /// The extension body holds at least its 2-byte list-length field and must fit a ushort.
        /// </summary>
        private const int MINIMUM_RAW_DATA_SIZE_IN_BYTES = sizeof(ushort);
        private const int MAXIMUM_RAW_DATA_SIZE_IN_BYTES = UInt16.MaxValue;
        // 1 to 255
        private const int MINIMUM_ONE_PROTOCOL_DATA_SIZE_IN_BYTES = sizeof(byte);
        private const int MAXIMUM_ONE_PROTOCOL_DATA_SIZE_IN_BYTES = Byte.MaxValue;

        private const string INVALID_PROTOCOL_LENGTH_ERROR = "AppLayerProtocolNegotiation extension - invalid length of the utf8 encoded protocol name.";
        private const string INVALID_SELECTED_PROTOCOL_COUNT_ERROR = "AppLayerProtocolNegotiation extension - only one selected application protocol is allowed.";

        /// <summary>
        /// A single static delegate is passed to ReadTlsArrayView to read each list element.
        /// </summary>
        [ReadOnlyField]
        private static Func<IBigEndianDataReader, string> _readProtocolFunc = readProtocolName;


        /// <summary>
        /// Builds an extension to send and throws ArgumentException for an empty set. For
        /// ClientHello the names are an offer; for any other parent they are read through OneItem
        /// as the selected protocol.
        /// </summary>
        public AppLayerProtocolNegotiationExtension(OneItemOrArray<string> appProtocolNames, HandshakeMessageType parentMessageType)
            : base(ExtensionType.ApplicationLayerProtocolNegotiation, parentMessageType)
        {
            if (appProtocolNames.IsEmpty)
            {
                throw new ArgumentException("appProtocolNames"); 
            }

            _appProtocolNames = appProtocolNames;
            _hasProtocolNames = parentMessageType == HandshakeMessageType.ClientHello;
            _hasSelectedProtocol = !_hasProtocolNames;
        }

        /// <summary>
        /// Parses received bytes at once; the parent message type picks the client or server
        /// layout. Malformed data throws Tls13SyntaxException or Tls13SemanticException.
        /// </summary>
        public AppLayerProtocolNegotiationExtension(ArrayView<byte> extensionData, HandshakeMessageType handshakeType)
            :base(ExtensionType.ApplicationLayerProtocolNegotiation, extensionData, handshakeType) 
        {            
            parseExtension();
        }

        public OneItemOrArray<string> ProtocolNameList { get { return _appProtocolNames; } }
        public bool HasProtocolNames { get { return _hasProtocolNames; } }
        public bool HasSelectedProtocol { get { return _hasSelectedProtocol; } }
        /// <summary>
        /// Single-item form of the name set; meaningful when HasSelectedProtocol is true.
        /// </summary>
        public string SelectedProtocol { get { return _appProtocolNames.OneItem; } }

        private void parseExtension()
        {
            if (ParentMessageType == HandshakeMessageType.ClientHello)
            {
                parseClientExtension();
            }
            else
            {
                parseServerExtension();
            }
        }

        /// <summary>
        /// Compares both role flags and the name sets; GetHashCode mixes the same three parts.
        /// </summary>
        public bool Equals(AppLayerProtocolNegotiationExtension other)
        {
            return _hasProtocolNames == other._hasProtocolNames
                && _hasSelectedProtocol == other._hasSelectedProtocol
                && _appProtocolNames.Equals(other._appProtocolNames);
        }

        public override bool Equals(object obj)
        {
            if(obj == null) return false;

            return obj is AppLayerProtocolNegotiationExtension
                && Equals((AppLayerProtocolNegotiationExtension) obj);
        }

        public override int GetHashCode()
        {
            unchecked
            {
                // Uses the text from getProtocolNames for the names; unchecked lets the
                // multiply-by-397 steps wrap on overflow.
                int hash = getProtocolNames().GetHashCode();
                hash = (hash * 397) ^ _hasProtocolNames.GetHashCode();
                return (hash * 397) ^ _hasSelectedProtocol.GetHashCode();
            }
        }


        /// <summary>
        /// Recomputes everything on each call because _protocolsSize is reset here and
        /// serializeProtocol adds to it. Example: "h2" and "http/1.1" encode to 2 and 8 bytes, so
        /// _protocolsSize = (2+1)+(8+1) = 12 and the returned length is 14.
        /// </summary>
        protected override ushort DoGetExtensionLength()
        {
            _protocolsSize = 0;

            // A single-item set is cached as one view rather than an array; DoSerialize enumerates
            // both forms alike.
            if (_appProtocolNames.HasArray)
            {
                ArrayView<byte>[] serializedProtocols = new ArrayView<byte>[_appProtocolNames.Count];
                
                for (int i = 0; i < _appProtocolNames.Count; i++)
                {
                    var protocol = _appProtocolNames[i];
                    serializedProtocols[i] = serializeProtocol(protocol);
                }

                _serializedProtocols = serializedProtocols;
            }
            else
            {
                _serializedProtocols = serializeProtocol(_appProtocolNames.OneItem);
            }

            _fullExtensionSize = (ushort)(_protocolsSize + sizeof(ushort));
            // Throws Tls13SyntaxException if the total falls outside 2..65535.
            checkExtensionSize(_fullExtensionSize);

            return _fullExtensionSize;
        }

        
        /// <summary>
        /// Has a side effect: it adds the name's byte count plus one length byte to _protocolsSize.
        /// Names whose UTF-8 form is empty or longer than 255 bytes are rejected.
        /// </summary>
        private ArrayView<byte> serializeProtocol(string appProtocolName)
        {
            ArrayView<byte> serializedAppProtocolName = protocolNameToUtf8Bytes(appProtocolName);
            checkProtocolLength(serializedAppProtocolName.Count);

            _protocolsSize += serializedAppProtocolName.Count + sizeof(byte);
            return serializedAppProtocolName;
        }

        protected override void DoSerialize(PacketStream tlsStream)
        {
            // Writes the total length (ushort), then the list length (ushort), then a length byte
            // and the bytes for each name. For the 14/12 example: 00 0E, 00 0C, 02 "h2", 08
            // "http/1.1".
            tlsStream.Write(_fullExtensionSize);
            tlsStream.Write((ushort)_protocolsSize);

            foreach (var protocol in _serializedProtocols)
            {
                tlsStream.Write((byte)protocol.Count);
                tlsStream.WriteArrayView(protocol);
            }
        }

        /// <summary>
        /// An offered list prints with a line break after each name; a selected protocol prints
        /// alone.
        /// </summary>
        public override string ToString()
        {
            string protocolList = getProtocolNames();

            if (!HasSelectedProtocol)
            {
                return StringUtil.Format("Protocols: {0}", protocolList);
            }

            return StringUtil.Format("SelectedProtocol: {0}", SelectedProtocol);
        }

        /// <summary>
        /// The non-ClientHello layout must carry exactly one name. Zero or several names throw
        /// Tls13SemanticException, and bytes left after the list throw Tls13SyntaxException.
        /// </summary>
        private void parseServerExtension()
        {
            using (var bigEndianDataReader = PacketStreamPool.DefaultBigEndianReaderPool.Rent(ExtensionData))
            {
                checkExtensionSize(bigEndianDataReader.ReadUInt16());

                var protocolArraySize = bigEndianDataReader.ReadUInt16();

                ArrayView<string> appProtocolNames = readProtocolNames(bigEndianDataReader, protocolArraySize);
                if (appProtocolNames.Count != 1)
                {
                    throw new Tls13SemanticException(INVALID_SELECTED_PROTOCOL_COUNT_ERROR);
                }

                // Stored as a single item so that SelectedProtocol returns it.
                _appProtocolNames = appProtocolNames.Single();
                _hasProtocolNames = false;
                _hasSelectedProtocol = true;

                if (!bigEndianDataReader.IsPositionAtEnd())
                {
                    throw new Tls13SyntaxException("Invalid raw (byte[]) data for extension.");
                }
            }
        }

        private static string utf8BytesToProtocolName(byte[] protocolUtf8Bytes)
        {
            return EncodingTools.UTF8.GetString(protocolUtf8Bytes);
        }

        /// <summary>
        /// ClientHello layout: any number of names read from the list and kept as an array, with no
        /// count check.
        /// </summary>
        private void parseClientExtension()
        {
            using (var bigEndianDataReader = PacketStreamPool.DefaultBigEndianReaderPool.Rent(ExtensionData))
            {
                checkExtensionSize(bigEndianDataReader.ReadUInt16());

                var protocolArraySize = bigEndianDataReader.ReadUInt16();

                var appProtocolNames = readProtocolNames(bigEndianDataReader, protocolArraySize);

                _appProtocolNames = appProtocolNames.ToArray();
                _hasProtocolNames = true;
                _hasSelectedProtocol = false;

                if (!bigEndianDataReader.IsPositionAtEnd())
                {
                    throw new Tls13SyntaxException("Invalid raw (byte[]) data for extension.");
                }
            }
        }

        private static ArrayView<string> readProtocolNames(IBigEndianDataReader bigEndianDataReader, int protocolArraySize)
        {
            // Passes the list's byte size and the per-name reader.
            return bigEndianDataReader.ReadTlsArrayView(_readProtocolFunc, protocolArraySize);
        }

        private static string readProtocolName(IBigEndianDataReader reader)
        {
            // A zero length byte is rejected. A byte cannot exceed 255, so the upper bound never
            // fails here.
            var protocolSize = reader.ReadByte();
            checkProtocolLength(protocolSize);

            var utf8ProtocolName = reader.ReadData(protocolSize);

            return utf8BytesToProtocolName(utf8ProtocolName);
        }

        /// <summary>
        /// Returns the selected name as is; otherwise the names joined with a line break after
        /// each. ToString and GetHashCode both use this text, so equal lists in the same order hash
        /// alike.
        /// </summary>
        private string getProtocolNames()
        {
            if (HasSelectedProtocol)
            {
                return SelectedProtocol;
            }

            return ProtocolNameList.Aggregate(
                new StringBuilder(),
                (builder, protocol) => builder.AppendLine(protocol))
                .ToString();
        }

        private static void checkExtensionSize(int extensionSize)
        {
            if(extensionSize < MINIMUM_RAW_DATA_SIZE_IN_BYTES
                || extensionSize > MAXIMUM_RAW_DATA_SIZE_IN_BYTES)
            {
                throw new Tls13SyntaxException("Invalid raw (byte[]) data for extension.");
            }
        }

        private static byte[] protocolNameToUtf8Bytes(string protocolName)
        {
            return EncodingTools.UTF8.GetBytes(protocolName);
        }

        /// <summary>
        /// Shared by sending (UTF-8 byte count) and parsing (length byte).
        /// </summary>
        private static void checkProtocolLength(int length)
        {
            if (length < MINIMUM_ONE_PROTOCOL_DATA_SIZE_IN_BYTES
                || length > MAXIMUM_ONE_PROTOCOL_DATA_SIZE_IN_BYTES)
            {
                throw new Tls13SyntaxException(INVALID_PROTOCOL_LENGTH_ERROR);
            }
        }
    }
}
