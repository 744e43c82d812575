/*
 * Models the TLS application-layer protocol negotiation extension, either built from protocol
 * names to be sent or parsed from received bytes. In a ClientHello context the content is read as
 * a list of names; in any other context exactly one selected name is required. Encoding happens in
 * two steps. InternalEncode UTF-8 encodes each name, checks that it is 1 to 255 bytes long, and
 * caches the encoded segments and the running list length. InternalWrite then emits those cached
 * values, so InternalEncode must run first. Equality and hashing combine the names with the two
 * context flags.
 */
namespace Rebex.Net.Tls13
{
	using System;
	using System.Collections.Generic;
	using System.Linq;
	using System.Text;

	internal class ApplicationLayerProtocolNegotiationExtension : HandshakeExtension, IEquatable<ApplicationLayerProtocolNegotiationExtension>
	{
		/// <summary>
		/// Bounds for the two-byte extension length field checked by AssertExtensionRange; an empty
		/// name list encodes to exactly 2, the list-length prefix alone.
		/// </summary>
		private const int MinLength = 2;
		private const int MaxLength = 65535;
		/// <summary>
		/// Each name is prefixed by a single length byte, so 255 is the most it can express and a
		/// zero-length name is rejected.
		/// </summary>
		private const int MinProtocolNameLength = 1;
		private const int MaxProtocolNameLength = 255;
		private const string IncorrectProtocolNameLengthErrorMessage = "AppLayerProtocolNegotiation extension - invalid length of the utf8 encoded protocol name.";
		private const string MultipleProtocolsSelectedErrorMessage = "AppLayerProtocolNegotiation extension - only one selected application protocol is allowed.";

		[DebuggerDisplayByDefault]
		private GenericList<string> appProtocolNamesList;
		[DebuggerDisplayByDefault]
		private bool clientHello;
		[DebuggerDisplayByDefault]
		private bool serverHello;
		/// <summary>
		/// Encoded names cached by InternalEncode and consumed by InternalWrite.
		/// </summary>
		private GenericList<ArraySegment<byte>> protocolNamesData;
		/// <summary>
		/// Sum over all names of the encoded byte count plus one for each name's length byte.
		/// </summary>
		private int protocolNamesListLength;
		/// <summary>
		/// Extension length field, equal to protocolNamesListLength plus the 2 bytes of the
		/// list-length prefix.
		/// </summary>
		private ushort length;

		public ApplicationLayerProtocolNegotiationExtension(GenericList<string> appProtocolNames, HandshakeMessageContext context)
			: base(HandshakeExtensionType.ApplicationLayerProtocolNegotiation, context)
		{
			// An empty list is rejected here, so an instance built for sending always has at least
			// one name.
			if (appProtocolNames.IsEmpty)
			{
				throw new ArgumentException("appProtocolNames");
			}

			appProtocolNamesList = appProtocolNames;
			// Any context other than ClientHello is treated as the server side, so exactly one of
			// the two flags is set.
			clientHello = context == HandshakeMessageContext.ClientHello;
			serverHello = !clientHello;
		}

		public ApplicationLayerProtocolNegotiationExtension(ArraySegment<byte> content, HandshakeMessageContext context)
			: base(HandshakeExtensionType.ApplicationLayerProtocolNegotiation, content, context)
		{
			this.DoRead();
		}

		public GenericList<string> ApplicationProtocolNames
		{
			get { return this.appProtocolNamesList; }
		}

		public bool ClientHello
		{
			get { return this.clientHello; }
		}

		public bool ServerHello
		{
			get { return this.serverHello; }
		}

		/// <summary>
		/// Reads the list's Value; after ReadSelectedProtocol the list holds exactly one name.
		/// </summary>
		public string SelectedProtocol
		{
			get { return this.appProtocolNamesList.Value; }
		}

		private void DoRead()
		{
			// The context decides the wire shape: the client form is a list of names, any other
			// form must carry exactly one.
			if (this.ContextOwner == HandshakeMessageContext.ClientHello)
			{
				this.ReadProtocolList();
				return;
			}

			this.ReadSelectedProtocol();
		}

		public bool Equals(ApplicationLayerProtocolNegotiationExtension other)
		{
			return
				this.serverHello == other.serverHello &&
				this.clientHello == other.clientHello &&
				this.appProtocolNamesList.Equals(other.appProtocolNamesList);
		}

		public override bool Equals(object obj)
		{
			if (ReferenceEquals(null, obj))
			{
				return false;
			}

			return obj is ApplicationLayerProtocolNegotiationExtension && this.Equals((ApplicationLayerProtocolNegotiationExtension)obj);
		}

		public override int GetHashCode()
		{
			// Hashes the string form, which is the newline-joined names on the client side and the
			// selected name on the server side, then folds in both flags with the 397 multiplier.
			int hashCode = this.GetAppProtocolNamesAsString().GetHashCode();
			hashCode = (hashCode * 397) ^ this.clientHello.GetHashCode();
			hashCode = (hashCode * 397) ^ this.serverHello.GetHashCode();
			return hashCode;
		}

		protected override ushort InternalEncode()
		{
			// Reset so that a repeated encode does not add onto the previous total, since
			// EncodeAndMeasureProtocolName accumulates into this field.
			this.protocolNamesListLength = 0;

			// When HasNext is true, every entry is encoded in list order; otherwise only Value is
			// encoded, wrapped in a one-element list.
			if (this.appProtocolNamesList.HasNext)
			{
				var allProtocolNames = new ArraySegment<byte>[this.appProtocolNamesList.Count];

				for (int i = 0; i < this.appProtocolNamesList.Count; ++i)
				{
					string currentProtocolName = this.appProtocolNamesList[i];

					var wtfProtocolName = this.EncodeAndMeasureProtocolName(currentProtocolName);
					allProtocolNames[i] = wtfProtocolName;
				}

				this.protocolNamesData = allProtocolNames;
			}
			else
			{
				var singleProtocol = new GenericList<ArraySegment<byte>>(this.EncodeAndMeasureProtocolName(this.appProtocolNamesList.Value));
				this.protocolNamesData = singleProtocol;
			}

			// Example: names "h2" and "http/1.1" give (2+1) + (8+1) = 12 for the list and 14 for
			// the extension length.
			this.length = (ushort)(this.protocolNamesListLength + 2);
			this.AssertExtensionRange(this.length);
			return this.length;
		}

		private byte[] EncodeAndMeasureProtocolName(string protocolName)
		{
			var encodedProtocolName = EncodeProtocolName(protocolName);
			AssertProtocolNameLength(encodedProtocolName.Length);
			// The +1 accounts for the one-byte length prefix written before each name.
			this.protocolNamesListLength += encodedProtocolName.Length + 1;

			return encodedProtocolName;
		}

		protected override void InternalWrite(Stream stream)
		{
			// Wire order is the extension length, the list length, and then each name as its
			// length byte followed by its bytes.
			stream.WriteUInt16(this.length);
			stream.WriteUInt16((ushort)this.protocolNamesListLength);

			foreach (var tmp in this.protocolNamesData)
			{
				stream.WriteByte((byte)tmp.Count);
				StreamTools.Write(stream, tmp);
			}
		}

		public override string ToString()
		{
			string priorities = this.GetAppProtocolNamesAsString();

			if (this.serverHello)
			{
				return StringTools.Format("SelectedProtocol: {0}", this.SelectedProtocol);
			}
			else
			{
				return StringTools.Format("Protocols: {0}", priorities);
			}
		}

		private void ReadSelectedProtocol()
		{
			using (var reader = LittleToBigEndianStreamFactory.Default.Create(this.Content))
			{
				ushort listLength = reader.ReadUInt16();
				this.AssertExtensionRange(listLength);
				ushort bytesRead = reader.ReadUInt16();

				// Names are read from the next bytesRead bytes; the count check below then rejects
				// both an empty list and more than one name.
				ArraySegment<string> protocols = ReadProtocols(reader, bytesRead);

				if (protocols.Count != 1)
				{
					throw new Tls13SemanticException(MultipleProtocolsSelectedErrorMessage);
				}

				this.appProtocolNamesList = (GenericList<string>)protocols.ToArray();
				this.clientHello = false;
				this.serverHello = true;

				// Bytes left over after the list make the extension invalid.
				if (!Basics.IsAtEnd(reader))
				{
					this.ThrowInvalidExtension();
				}
			}
		}

		private static string ReadProtocolName(LittleToBigEndianStream littleStreamReader)
		{
			byte protocolNameLength = littleStreamReader.ReadByte();
			// A length byte of zero fails here; a byte value cannot exceed 255.
			AssertProtocolNameLength(protocolNameLength);

			byte[] tmpProtocolName = littleStreamReader.ReadBytes(protocolNameLength);
			var protocolName = DecodeProtocolName(tmpProtocolName);
			return protocolName;
		}

		private void ReadProtocolList()
		{
			using (var reader = LittleToBigEndianStreamFactory.Default.Create(this.Content))
			{
				ushort listLength = reader.ReadUInt16();
				this.AssertExtensionRange(listLength);
				ushort bytesRead = reader.ReadUInt16();

				this.appProtocolNamesList = (GenericList<string>)ReadProtocols(reader, bytesRead).AsArray();
				this.clientHello = true;
				this.serverHello = false;

				if (!Basics.IsAtEnd(reader))
				{
					this.ThrowInvalidExtension();
				}
			}
		}

		private static string DecodeProtocolName(byte[] binaryProtocolName)
		{
			return EncodingTools.GetString(EncodingTools.UTF8, binaryProtocolName);
		}

		private string GetAppProtocolNamesAsString()
		{
			if (!this.serverHello)
			{
				IEnumerable<string> protocolNames = this.ApplicationProtocolNames;
				var builder = new StringBuilder();
				// AppendLine adds a line break after every name, including the last one.
				var result = protocolNames.Aggregate(builder, (b, s) => b.AppendLine(s)).ToString();

				return result;
			}

			return this.SelectedProtocol;
		}

		private void AssertExtensionRange(int length)
		{
			if (length < MinLength || length > MaxLength)
			{
				this.ThrowInvalidExtension();
			}
		}

		private static byte[] EncodeProtocolName(string protocolName)
		{
			return EncodingTools.UTF8.GetBytes(protocolName);
		}

		private static void AssertProtocolNameLength(int protocolNameLength)
		{
			bool notWithinAllowedRange = (protocolNameLength < MinProtocolNameLength || protocolNameLength > MaxProtocolNameLength);
			if (notWithinAllowedRange)
			{
				throw new Tls13SyntaxException(IncorrectProtocolNameLengthErrorMessage);
			}
		}

		private static ArraySegment<string> ReadProtocols(LittleToBigEndianStream reader, int length)
		{
			return Basics.ReadArrayOf(reader, ReadProtocolNameFunc, length);
		}

		/// <summary>
		/// Delegate created once and passed to Basics.ReadArrayOf for each name.
		/// </summary>
		[DebuggerDisplayByDefault]
		private static Func<LittleToBigEndianStream, string> ReadProtocolNameFunc = ReadProtocolName;
	}
}
