/*
 * Turns raw handshake bytes into typed message objects. It reads the 4-byte header (one type byte
 * and a 24-bit big-endian content length), cuts out exactly ContentLength body bytes, hands them
 * to the subclass's DoDeserialize through a pooled reader, and stores the full header-plus-body
 * bytes as the message's RawData. Each result pairs an optional header or message with the bytes
 * left over, so a caller can pass a partial buffer, get no message back, and call again once more
 * data arrives. Readers passed to the body methods must sit at the header start, because
 * deserializeData skips the 4 header bytes itself.
 */
using System;
using System.Linq;
using Rebex.IO;
using Rebex.Utils;
using Rebex.Net.Misc;
using Rebex.Net.Tls13.AlertProtocol;
using Rebex.Net.Tls13.HandshakeProtocol.Extensions;
using Rebex.Net.Tls13.HandshakeProtocol.Messages;
using Rebex.Net.Tls13.Utils;
using Rebex.Utils.Functional;
using ExtensionType = global::ollck.ExtensionType;

namespace Rebex.Net.Tls13.HandshakeProtocol.Processors
{
	internal abstract class HandshakeMessageDeserializerBase<TObject> :
		IHandshakeMessageDeserializer
		where TObject : HandshakeMessageBase
	{
		#region resources constants
		private const string INVALID_EXTENSIONS_LENGTH_ERROR = "Deserializer - invalid length of the extensions.";
		protected const string UNEXPECTED_EXTENSION_FOR_MESSAGE_ERROR = "Deserializer - unexpected extension in message. {0}";
		#endregion resources constants

		/// <summary>
		/// Decides which extension types each message may carry; DeserializeExtensions consults it
		/// for every message type except ServerHello.
		/// </summary>
		private readonly ExtensionMessagesRules _extensionMessagesRules;
		/// <summary>
		/// Supplies the readers rented by Deserialize, DeserializeBody and DeserializeHeader; each
		/// rental is disposed by its using block.
		/// </summary>
		private readonly IBigEndianReaderPool _bigEndianReaderPool;

		public ExtensionMessagesRules ExtensionMessagesRules { get { return _extensionMessagesRules; } }

		protected HandshakeMessageDeserializerBase(ExtensionMessagesRules extensionMessagesRules, IBigEndianReaderPool bigEndianReaderPool)
		{
			if (extensionMessagesRules == null)
			{
				throw new ArgumentNullException("extensionMessagesRules");
			}
			if (bigEndianReaderPool == null)
			{
				throw new ArgumentNullException("bigEndianReaderPool");
			}

			_extensionMessagesRules = extensionMessagesRules;
			_bigEndianReaderPool = bigEndianReaderPool;
		}

		/// <summary>
		/// Called from deserializeData with a reader over the body only, without the 4 header bytes
		/// and limited to ContentLength bytes; DeserializeUnsafe passes its caller's reader
		/// straight through instead.
		/// </summary>
		protected abstract TObject DoDeserialize(IBigEndianDataReader rawData, HandshakeMessageHeader header);

		#region IHandshakeMessageDeserializer Members

		/// <summary>
		/// Works like the non-generic Deserialize and then casts the parsed message to TMessage, so
		/// a message of another type makes the cast throw InvalidCastException.
		/// </summary>
		public DeserializeHandshakeDataResult<TMessage> Deserialize<TMessage>(ArrayView<byte> rawData) where TMessage : HandshakeMessageBase
		{
			var parsedData = Deserialize(rawData);
			return new DeserializeHandshakeDataResult<TMessage>(parsedData.DeserializedObject.Select(messsage => (TMessage)messsage), parsedData.RemainingRawData);
		}

		public virtual DeserializeHandshakeDataResult<HandshakeMessageBase> Deserialize(ArrayView<byte> rawData)
		{
			using (var data = _bigEndianReaderPool.Rent(rawData))
			{
				// ReadHeader leaves the position at the header start, which is where
				// DeserializeBody expects to begin.
				var parseHeadeResult = ReadHeader(data);
				if (parseHeadeResult.Header.IsNone) ////not enough for whole header
				{
					// Hands back all the bytes unread so the caller can append more data and call
					// again.
					return createEmptyDeserializeResult(parseHeadeResult);
				}

				return DeserializeBody(data, parseHeadeResult.Header.UnsafeGetValue());
			}
		}

		/// <summary>
		/// rawData must start at the header, not at the body; the header argument supplies the type
		/// and length, and the 4 header bytes in the data are only skipped.
		/// </summary>
		public virtual DeserializeHandshakeDataResult<HandshakeMessageBase> DeserializeBody(Rebex.ArrayView<byte> rawData, HandshakeMessageHeader header)
		{
			if(header == null)
			{
				throw new ArgumentNullException("header");
			}

			using (var data = _bigEndianReaderPool.Rent(rawData))
			{
				return deserializeData(data, header);
			}
		}

		/// <summary>
		/// Uses the caller's reader without renting a new one; reading starts at its current
		/// position, which must be the header start.
		/// </summary>
		public virtual DeserializeHandshakeDataResult<HandshakeMessageBase> DeserializeBody(IBigEndianDataReader rawData, HandshakeMessageHeader header)
		{
			if (rawData == null)
			{
				throw new ArgumentNullException("rawData");
			}

			return deserializeData(rawData, header);
		}

		public DeserializeHandshakeDataResult<TMessage> DeserializeBody<TMessage>(IBigEndianDataReader rawData, HandshakeMessageHeader header) where TMessage : HandshakeMessageBase
		{
			var parsedData = DeserializeBody(rawData, header);
			return new DeserializeHandshakeDataResult<TMessage>(parsedData.DeserializedObject.Select(messageBase => (TMessage)messageBase), parsedData.RemainingRawData);
		}

		/// <summary>
		/// When at least 4 bytes are present, returns the header with remaining data that still
		/// starts at the header, so the same bytes can go to DeserializeBody next.
		/// </summary>
		public virtual DeserializeHandshakeDataResult<HandshakeMessageBase> DeserializeHeader(ArrayView<byte> rawData)
		{
			using (var data = _bigEndianReaderPool.Rent(rawData))
			{
				return ReadHeader(data);
			}
		}

		public virtual DeserializeHandshakeDataResult<HandshakeMessageBase> DeserializeHeader(IBigEndianDataReader rawData)
		{
			return ReadHeader(rawData);
		}

		/// <summary>
		/// Skips all framing: rawData must already be the body alone.
		/// HandshakeMessageDeserializerSelector uses this to delegate to a per-type deserializer,
		/// and RawData is not set on this path.
		/// </summary>
		public virtual HandshakeMessageBase DeserializeUnsafe(IBigEndianDataReader rawData,
													HandshakeMessageHeader header)
		{
			if (rawData == null)
			{
				throw new ArgumentNullException("rawData");
			}

			if (header == null)
			{
				throw new ArgumentNullException("header");
			}

			return DoDeserialize(rawData, header);
		}

		#endregion IHandshakeMessageDeserializer Members

		protected virtual DeserializeHandshakeDataResult<HandshakeMessageBase> ReadHeader(IBigEndianDataReader rawPacketStream)
		{
			// Compares the reader's Length; with a Length of 3 the header is None and those 3
			// bytes come back as remaining data.
			if (rawPacketStream.Length < 4) ////not enough for whole header
			{
				return new DeserializeHandshakeDataResult<HandshakeMessageBase>(Optional<HandshakeMessageHeader>.None, rawPacketStream.ToArrayViewFromCurrentPosition());
			}

			var msgTypeByte = rawPacketStream.ReadByte();
			// The content length is a 24-bit value, so a body is at most 16,777,215 bytes.
			var contentLength = rawPacketStream.ReadUint24();
			var headerBase = new HandshakeMessageHeader((HandshakeMessageType)msgTypeByte, contentLength);


			// Rewinds over the 4 header bytes just read, so the remaining data still starts at the
			// header and DeserializeBody can skip it itself.
			rawPacketStream.Position = rawPacketStream.Position - 4;

			var dataWithoutHeader = rawPacketStream.ToArrayViewFromCurrentPosition();
			return new DeserializeHandshakeDataResult<HandshakeMessageBase>(headerBase, dataWithoutHeader);
		}

		protected virtual IHandshakeExtensionsOwner DeserializeExtensions(IBigEndianDataReader rawData, HandshakeMessageHeader parentMessageHeader)
		{
			// A body that ends before the extensions field yields the shared empty owner instead
			// of failing.
			if(rawData.IsPositionAtEnd())
			{
				return HandshakeExtensionsOwner.Empty;
			}

			ushort extensionsLength = rawData.ReadUInt16();

			// Rejects a declared vector length larger than the reader's Length; the loop below
			// checks each entry against the declared length.
			if(extensionsLength > rawData.Length)
			{
				throw new Tls13SyntaxException(INVALID_EXTENSIONS_LENGTH_ERROR);
			}

			// Counts the vector bytes consumed so far.
			int bytesLeft = 0;
			var extensions = HandshakeExtensionsOwner.Create();

			// Example: extensionsLength 6 holding one extension with 2 data bytes makes bytesLeft
			// go from 0 to 4, then to 6, and the loop ends; a declared 3 data bytes would reach 7
			// and throw the syntax exception.
			while (bytesLeft < extensionsLength)
			{
				//extension type(2 bytes) and TLV length(2 bytes) 
				bytesLeft += 2 + 2;

				if(bytesLeft > extensionsLength)
				{
					throw new Tls13SyntaxException(INVALID_EXTENSIONS_LENGTH_ERROR);
				}

				var extType = (ExtensionType)rawData.ReadUInt16();

				// Every message type other than ServerHello throws a semantic exception for an
				// extension the rules do not permit.
				if (parentMessageHeader.MessageType != HandshakeMessageType.ServerHello) ////ServerHello is exception.
				{
					if (!ExtensionMessagesRules.IsExtensionAllowedForMessage(parentMessageHeader, extType))
					{
						throw new Tls13SemanticException(StringUtil.Format(UNEXPECTED_EXTENSION_FOR_MESSAGE_ERROR, extType));
					}
				}

				var extDataLength = rawData.ReadUInt16();
				bytesLeft += extDataLength;

				if (bytesLeft > extensionsLength)
				{
					throw new Tls13SyntaxException(INVALID_EXTENSIONS_LENGTH_ERROR);
				}

				rawData.Position = rawData.Position - 2; //page back to length, because extension deserializer expect serialized data including length
				// Takes the 2-byte length plus its data, leaving the reader at the next
				// extension's type field.
				var extToParse = rawData.ReadDataShared(2 + extDataLength);
				var extension = Extension.Create(extType, extToParse, parentMessageHeader.MessageType);

				extensions.AddExtensionChecked(extension);
			}

			return extensions;
		}

		private static DeserializeHandshakeDataResult<HandshakeMessageBase> createEmptyDeserializeResult(DeserializeHandshakeDataResult<HandshakeMessageBase> parseHeaderResult)
		{
			return new DeserializeHandshakeDataResult<HandshakeMessageBase>(Optional<HandshakeMessageBase>.None, parseHeaderResult.RemainingRawData);
		}

		/// <summary>
		/// startPosition marks the header; the body starts 4 bytes later.
		/// </summary>
		private DeserializeHandshakeDataResult<HandshakeMessageBase> deserializeData(IBigEndianDataReader packetStream, HandshakeMessageHeader header)
		{
			var startPosition = packetStream.Position;
			var dataStartPosition = packetStream.Position + 4;

			// With fewer body bytes than ContentLength the message is incomplete, so it either
			// fails or comes back as a header-only result.
			if ((packetStream.Length - dataStartPosition) < (int)header.ContentLength) //not enough data to deserialize
			{
				// A header flagged as needing to align with a record boundary must arrive whole,
				// so a split message raises a fatal Unexpected_Message alert instead of waiting
				// for more data.
				if (header.RequiredAlignWithRecordBoundary)
				{

					var fragmentationDetectedDescription
						= "Handshake messages MUST NOT span key changes.";

					var alert = new AlertProtocol.Alert(AlertLevel.Fatal, AlertDescription.Unexpected_Message);

					throw new Tls13HandshakeException(fragmentationDetectedDescription, alert);
				}

				// Returns the header together with every byte from its start, so a later call can
				// read it again once the rest arrives.
				return new DeserializeHandshakeDataResult<HandshakeMessageBase>(header, packetStream.ToArrayViewFromCurrentPosition());
			}

			// The subclass sees only the ContentLength body bytes, so it cannot read into the next
			// message.
			var dataToDeserialize = packetStream.ToArrayViewFromCurrentPosition(4, (int)header.ContentLength);
			TObject deserialized;
			using (var dataToDeserializeReader = _bigEndianReaderPool.Rent(dataToDeserialize))
			{
				deserialized = DoDeserialize(dataToDeserializeReader, header);
			}

			// Example: at position 0 with ContentLength 1 and 7 bytes available, the body is byte
			// 4, RawData covers bytes 0 to 4, and bytes 5 and 6 come back as remaining data.
			var deserializedDataLength = (int)header.ContentLength + 4;

			// RawData keeps the whole encoding, header included, sliced from the underlying buffer
			// at startPosition.
			deserialized.RawData = packetStream.GetBufferView().Slice(startPosition, deserializedDataLength);

			return new DeserializeHandshakeDataResult<HandshakeMessageBase>((HandshakeMessageBase)deserialized, packetStream.ToArrayViewFromCurrentPosition(deserializedDataLength));
		}
	}
}
