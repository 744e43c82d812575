/*
 * Carries the 4-byte handshake header: a message type checked against the enum and a 24-bit
 * content length. It can also hold an optional view of the raw header bytes.
 * RequiredAlignWithRecordBoundary sorts message types into two groups by a switch, and ToString
 * renders both fields for logging.
 */
using System;
using Rebex.Net.Misc;
using Rebex.Net.Tls13.HandshakeProtocol.Extensions;
using Rebex.Net.Tls13.Utils;
using Rebex.Utils;

namespace Rebex.Net.Tls13.HandshakeProtocol.Messages
{
	internal class HandshakeMessageHeader
	{
		private ArrayView<byte> _rawData;

		/// <summary>
		/// Four bytes: one for msg_type and three for the UInt24 length.
		/// </summary>
		public const int HEADER_SIZE_IN_BYTES = 4;

		public HandshakeMessageHeader(HandshakeMessageType messageType, UInt24 contentLength)
		{
			Tls13EnumHelper.CheckDefined(messageType);
			MessageType = messageType;
			ContentLength = contentLength;
		}

		public HandshakeMessageType MessageType { get; private set; }
		public UInt24 ContentLength { get; private set; }
		public ArrayView<byte> RawData
		{
			get { return _rawData; }
			set
			{
				// An empty view clears the raw bytes. Any non-empty view must be exactly 4 bytes
				// long, so a 3-byte or 5-byte view throws.
				if (!value.IsEmpty && value.Count != HEADER_SIZE_IN_BYTES)
					throw new ArgumentException("value");

				_rawData = value;
			}
		}
		public bool RequiredAlignWithRecordBoundary
		{
			get
			{
				// Only these five types report true. Every other type, including the
				// pseudo-message types, falls through to false.
				switch (MessageType)
				{
					case HandshakeMessageType.ClientHello:
					case HandshakeMessageType.ServerHello:
					case HandshakeMessageType.EndOfEarlyData:
					case HandshakeMessageType.Finished:
					case HandshakeMessageType.KeyUpdate:
						return true;
					default:
						return false;
				}
			}
		}

		public override string ToString()
		{
			var writer = new ObjectFormatter();
			writer.StartElement("Handshake");
			writer.WriteLine("msg_type", Tls13EnumHelper.ToString(MessageType));
			writer.WriteLine("length", ContentLength);
			return writer.FinishElement().ToString();
		}
	}
}
