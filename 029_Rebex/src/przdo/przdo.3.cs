/*
 * Turns handshake message bytes into typed message objects and turns message objects back into
 * bytes. MessageDeserializer reads the 4-byte header and checks that the whole body is present. It
 * then gives a reader over the body alone to the subclass ReadBody and stores the message's raw
 * bytes on the result. ReadExtensions checks each extension type against HandshakeExtensionRules.
 * HandshakeMessageDeserializer and HandshakeMessageSerializer route each message type to a
 * per-type instance taken from a dictionary at construction. Serializers write the type byte and
 * the length, then the subclass body; the message classes report their body size through uadzp.
 */
using System.Collections.Generic;
using System.Linq;
using Rebex.Net.Tls13;
using Rebex;

namespace przdo
{
	internal class HandshakeExtensionRules
	{
		/// <summary>
		/// Maps each of ten message types to the defined extension types it may carry; an empty
		/// list rejects every defined extension type for that message type.
		/// </summary>
		private static readonly Dictionary<nqscu, List<rwvrz>> allowedExtensions;

		static HandshakeExtensionRules()
		{
			List<rwvrz> value = new List<rwvrz>
			{
				(rwvrz)0,
				(rwvrz)1,
				(rwvrz)5,
				(rwvrz)10,
				(rwvrz)13,
				(rwvrz)14,
				(rwvrz)15,
				(rwvrz)16,
				(rwvrz)18,
				(rwvrz)19,
				(rwvrz)20,
				(rwvrz)21,
				(rwvrz)51,
				(rwvrz)41,
				(rwvrz)45,
				(rwvrz)42,
				(rwvrz)44,
				(rwvrz)43,
				(rwvrz)47,
				(rwvrz)49,
				(rwvrz)50
			};
			List<rwvrz> value2 = new List<rwvrz>
			{
				(rwvrz)51,
				(rwvrz)41,
				(rwvrz)43,
				(rwvrz)44,
				(rwvrz)16
			};
			List<rwvrz> value3 = new List<rwvrz>
			{
				(rwvrz)0,
				(rwvrz)1,
				(rwvrz)10,
				(rwvrz)14,
				(rwvrz)15,
				(rwvrz)16,
				(rwvrz)19,
				(rwvrz)20,
				(rwvrz)42
			};
			List<rwvrz> value4 = new List<rwvrz>
			{
				(rwvrz)5,
				(rwvrz)13,
				(rwvrz)18,
				(rwvrz)47,
				(rwvrz)48,
				(rwvrz)50
			};
			List<rwvrz> value5 = new List<rwvrz>
			{
				(rwvrz)5,
				(rwvrz)18
			};
			// These three message types, and fiyao below, get empty lists, so IsAllowed returns
			// true for them only on undefined extension values.
			List<rwvrz> value6 = new List<rwvrz>();
			List<rwvrz> value7 = new List<rwvrz>();
			List<rwvrz> value8 = new List<rwvrz>();
			List<rwvrz> value9 = new List<rwvrz> { (rwvrz)42 };
			List<rwvrz> value10 = new List<rwvrz>();
			allowedExtensions = new Dictionary<nqscu, List<rwvrz>>
			{
				{ nqscu.gpckf, value },
				{ nqscu.uqiet, value2 },
				{ nqscu.qpmxz, value3 },
				{ nqscu.qygra, value4 },
				{ nqscu.ztmnx, value5 },
				{ nqscu.bwneq, value6 },
				{ nqscu.ymhnf, value7 },
				{ nqscu.eoncu, value8 },
				{ nqscu.eyqaj, value9 },
				{ nqscu.fiyao, value10 }
			};
		}

		/// <summary>
		/// Undefined extension values always pass, so only values declared in rwvrz are filtered. A
		/// message type that is not one of the ten keys makes the dictionary indexer throw
		/// KeyNotFoundException.
		/// </summary>
		public bool IsAllowed(nqscu messageType, rwvrz extensionType)
		{
			return IsUnknown(extensionType) || allowedExtensions[messageType].Contains(extensionType);
		}

		/// <summary>
		/// Enum.IsDefined is true only for values declared in rwvrz; for example, a raw value
		/// missing from the enum counts as unknown and is allowed.
		/// </summary>
		private static bool IsUnknown(rwvrz extensionType)
		{
			return !System.Enum.IsDefined(typeof(rwvrz), extensionType);
		}

		/// <summary>
		/// Overload that takes the message type from the header's dlbsh.
		/// </summary>
		public bool IsAllowed(sagkz header, rwvrz extensionType)
		{
			return IsAllowed(header.dlbsh, extensionType);
		}
	}
}

namespace przdo
{
	/// <summary>
	/// Keeps the body as an uninterpreted byte view, with no field parsing and no extension checks.
	/// </summary>
	internal class RawMessageDeserializer : MessageDeserializer<pwzuk>
	{
		public RawMessageDeserializer(HandshakeExtensionRules rules, gbtnd readerFactory) : base(rules, readerFactory)
		{
		}

		protected override pwzuk ReadBody(lkhtd reader, sagkz header)
		{
			// The reader passed in covers only the body, so reading hudzz bytes takes all of it.
			ArrayView<byte> body = reader.ontuv((int)header.hudzz);
			return new pwzuk(header, body);
		}
	}
}

namespace przdo
{
	internal class RawMessageSerializer : MessageSerializer<pwzuk>
	{
		/// <summary>
		/// Writes the stored body bytes back unchanged after the header the base class already
		/// wrote.
		/// </summary>
		protected override void WriteBody(snwfy writer, pwzuk message)
		{
			xuplt.bknpl(writer, message.hovga);
		}
	}
}

namespace przdo
{
	using System;
	using Rebex.Net.Tls13;

	/// <summary>
	/// Base deserializer: the public entry points either read only the header or read a full framed
	/// message through ReadMessage, and subclasses supply only ReadBody.
	/// </summary>
	internal abstract class MessageDeserializer<TResult> : inwzb where TResult : hrwgf
	{
		private const string InvalidExtensionsLength = "Deserializer - invalid length of the extensions.";

		protected const string UnexpectedExtension = "Deserializer - unexpected extension in message. {0}";

		private readonly HandshakeExtensionRules rules;

		private readonly gbtnd readerFactory;

		protected MessageDeserializer(HandshakeExtensionRules extensionRules, gbtnd factory)
		{
			if (extensionRules == null)
			{
				throw new ArgumentNullException(gp.he(39913));
			}
			if (factory == null)
			{
				throw new ArgumentNullException(gp.he(57816));
			}
			rules = extensionRules;
			readerFactory = factory;
		}

		protected abstract TResult ReadBody(lkhtd reader, sagkz header);

		public HandshakeExtensionRules qirao => rules;

		/// <summary>
		/// Same as nzqzl, but the message is cast to TMessage; the cast throws InvalidCastException
		/// if the parsed message has another type.
		/// </summary>
		public xczcs<TMessage> xudpe<TMessage>(ArrayView<byte> data) where TMessage : hrwgf
		{
			xczcs<hrwgf> result = nzqzl(data);
			return new xczcs<TMessage>(rwzdf.tmeyh(result.romjg, (hrwgf message) => (TMessage)message), result.gnxkt);
		}

		/// <summary>
		/// Reads the header first; if fewer than 4 bytes are present, the result has no message and
		/// carries the remaining data back to the caller.
		/// </summary>
		public virtual xczcs<hrwgf> nzqzl(ArrayView<byte> data)
		{
			using lkhtd reader = readerFactory.fnqns(data);
			xczcs<hrwgf> result = ReadHeader(reader);
			if (!result.yzbyc.wopni)
			{
				return WithoutMessage(result);
			}
			return nbenr(reader, result.yzbyc.zqxrh());
		}

		/// <summary>
		/// Parses with a header the caller already has, on a fresh reader over data that still
		/// begins at the 4 header bytes.
		/// </summary>
		public virtual xczcs<hrwgf> olwyg(ArrayView<byte> data, sagkz header)
		{
			if (header == null)
			{
				throw new ArgumentNullException(gp.he(39920));
			}
			using lkhtd reader = readerFactory.fnqns(data);
			return ReadMessage(reader, header);
		}

		/// <summary>
		/// Reads from the caller's reader, which ReadMessage expects to sit at the start of the
		/// header.
		/// </summary>
		public virtual xczcs<hrwgf> nbenr(lkhtd reader, sagkz header)
		{
			if (reader == null)
			{
				throw new ArgumentNullException(gp.he(54319));
			}
			return ReadMessage(reader, header);
		}

		public xczcs<TMessage> dlldo<TMessage>(lkhtd reader, sagkz header) where TMessage : hrwgf
		{
			xczcs<hrwgf> result = nbenr(reader, header);
			return new xczcs<TMessage>(rwzdf.tmeyh(result.romjg, (hrwgf message) => (TMessage)message), result.gnxkt);
		}

		/// <summary>
		/// Header-only read; the reader is disposed before returning, and the header bytes stay in
		/// the remainder.
		/// </summary>
		public virtual xczcs<hrwgf> chjbb(ArrayView<byte> data)
		{
			using lkhtd reader = readerFactory.fnqns(data);
			return ReadHeader(reader);
		}

		public virtual xczcs<hrwgf> hkjln(lkhtd reader)
		{
			return ReadHeader(reader);
		}

		/// <summary>
		/// Reads the body directly from the given reader, with no header, framing or length checks.
		/// HandshakeMessageDeserializer calls this on its per-type deserializers with a reader that
		/// already covers only the body.
		/// </summary>
		public virtual hrwgf qsehn(lkhtd reader, sagkz header)
		{
			if (reader == null)
			{
				throw new ArgumentNullException(gp.he(54319));
			}
			if (header == null)
			{
				throw new ArgumentNullException(gp.he(39920));
			}
			return ReadBody(reader, header);
		}

		/// <summary>
		/// The header is 1 type byte followed by the body length; together they take 4 bytes.
		/// </summary>
		protected virtual xczcs<hrwgf> ReadHeader(lkhtd reader)
		{
			int length = reader.graen;
			int headerLength = 4;
			if (length < headerLength)
			{
				// Too short for a header: no header is returned, and all remaining bytes go back
				// so the caller can wait for more data.
				return new xczcs<hrwgf>(krgyz<sagkz>.snfsr, bxosv.vetyk(reader));
			}
			byte messageType = reader.douit();
			fenzl bodyLength = bxosv.qcysh(reader);
			sagkz header = new sagkz((nqscu)messageType, bodyLength);
			// Steps back over the 4 header bytes so the remainder still starts at the header;
			// ReadMessage relies on this when it measures from the reader position.
			reader.lmsgk -= 4;
			ArrayView<byte> rest = bxosv.vetyk(reader);
			return new xczcs<hrwgf>(header, rest);
		}

		/// <summary>
		/// Parses a 2-byte total length, then entries made of a 2-byte type, a 2-byte length and
		/// data. For example, a total of 9 with one entry whose data length is 5 ends with consumed
		/// equal to 9, while a data length of 6 reaches 10 and throws.
		/// </summary>
		protected virtual fdayw ReadExtensions(lkhtd reader, sagkz header)
		{
			// When bxosv.dleed reports true, the shared gprer.sazzz is returned instead of a new
			// collection.
			if (bxosv.dleed(reader))
			{
				return gprer.sazzz;
			}
			ushort length = reader.xhwzi();
			if (length > reader.graen)
			{
				throw new Tls13SyntaxException(gp.he(39887));
			}
			int consumed = 0;
			gprer extensions = gprer.ramsu();
			while (consumed < length)
			{
				// Counts the 4-byte type and length prefix before reading it, so a truncated entry
				// is rejected before any bytes are read.
				consumed += 4;
				if (consumed > length)
				{
					throw new Tls13SyntaxException(gp.he(39887));
				}
				rwvrz extensionType = (rwvrz)reader.xhwzi();
				// Messages of type uqiet skip this check here; ServerHelloDeserializer checks
				// their extension types itself after parsing.
				if (header.dlbsh != nqscu.uqiet && !qirao.IsAllowed(header, extensionType))
				{
					throw new Tls13SemanticException(roihn.ihwnc(gp.he(39736), extensionType));
				}
				ushort extensionLength = reader.xhwzi();
				consumed += extensionLength;
				if (consumed > length)
				{
					throw new Tls13SyntaxException(gp.he(39887));
				}
				// Steps back over the 2-byte length so the extension data view includes its own
				// length field, hence 2 + extensionLength.
				reader.lmsgk -= 2;
				ArrayView<byte> extensionData = reader.ontuv(2 + extensionLength);
				uucuq extension = uucuq.dhjjc(extensionType, extensionData, header.dlbsh);
				extensions.ngtaw(extension);
			}
			return extensions;
		}

		/// <summary>
		/// Keeps the unparsed remainder but drops the header, so the result carries no message.
		/// </summary>
		private static xczcs<hrwgf> WithoutMessage(xczcs<hrwgf> result)
		{
			return new xczcs<hrwgf>(krgyz<hrwgf>.snfsr, result.gnxkt);
		}

		/// <summary>
		/// Returns either a full message with the bytes after it, or the header with all remaining
		/// bytes when the body is incomplete.
		/// </summary>
		private xczcs<hrwgf> ReadMessage(lkhtd reader, sagkz header)
		{
			int start = reader.lmsgk;
			int bodyStart = reader.lmsgk + 4;
			// available counts the bytes after the 4-byte header; for example, with graen 20 and
			// the position at 0, 16 body bytes are available.
			int available = reader.graen - bodyStart;
			int bodyLength = (int)header.hudzz;
			if (available < bodyLength)
			{
				// When osaeo is set on the header, an incomplete body raises a handshake exception
				// that carries an alert instead of waiting for more data.
				if (header.osaeo)
				{
					throw new Tls13HandshakeException(gp.he(39780), new lloyo(mmugo.dynug, Rebex.Net.Tls13.AlertProtocol.AlertDescription.huvjb));
				}
				return new xczcs<hrwgf>(header, bxosv.vetyk(reader));
			}
			// The body is read through a separate reader limited to hudzz bytes, so ReadBody
			// cannot read past this message.
			ArrayView<byte> body = bxosv.lwvvr(reader, 4, (int)header.hudzz);
			TResult message;
			using (lkhtd bodyReader = readerFactory.fnqns(body))
			{
				message = ReadBody(bodyReader, header);
			}
			// For example, a body length of 10 gives 14 raw bytes, taken from start, so the stored
			// raw message includes the header.
			int messageLength = (int)header.hudzz + 4;
			message.htelf = reader.eduxf().Slice(start, messageLength);
			return new xczcs<hrwgf>(message, bxosv.bvrri(reader, messageLength));
		}
	}
}

namespace przdo
{
	using System;
	using System.Collections.Generic;

	/// <summary>
	/// Frames each message once through the base class, then sends the body to the deserializer
	/// stored for its type.
	/// </summary>
	internal class HandshakeMessageDeserializer : MessageDeserializer<hrwgf>
	{
		private readonly Dictionary<nqscu, inwzb> deserializers;

		private readonly inwzb certificateDeserializer;

		private readonly inwzb certificateRequestDeserializer;

		private readonly inwzb certificateVerifyDeserializer;

		private readonly inwzb clientHelloDeserializer;

		private readonly inwzb encryptedExtensionsDeserializer;

		private readonly inwzb endOfEarlyDataDeserializer;

		private readonly inwzb newSessionTicketDeserializer;

		private readonly inwzb keyUpdateDeserializer;

		private readonly inwzb serverHelloDeserializer;

		private readonly inwzb finishedDeserializer;

		/// <summary>
		/// All ten message types must be keys in the dictionary; a missing one makes the indexer
		/// throw KeyNotFoundException here instead of at parse time.
		/// </summary>
		public HandshakeMessageDeserializer(Dictionary<nqscu, inwzb> messageDeserializers, HandshakeExtensionRules rules, gbtnd readerFactory) : base(rules, readerFactory)
		{
			if (messageDeserializers == null)
			{
				throw new ArgumentNullException(gp.he(39770));
			}
			deserializers = messageDeserializers;
			certificateDeserializer = deserializers[nqscu.ztmnx];
			certificateRequestDeserializer = deserializers[nqscu.qygra];
			certificateVerifyDeserializer = deserializers[nqscu.bwneq];
			clientHelloDeserializer = deserializers[nqscu.gpckf];
			encryptedExtensionsDeserializer = deserializers[nqscu.qpmxz];
			endOfEarlyDataDeserializer = deserializers[nqscu.eoncu];
			keyUpdateDeserializer = deserializers[nqscu.fiyao];
			newSessionTicketDeserializer = deserializers[nqscu.eyqaj];
			serverHelloDeserializer = deserializers[nqscu.uqiet];
			finishedDeserializer = deserializers[nqscu.ymhnf];
		}

		/// <summary>
		/// qsehn is used so the child deserializer reads only the body from the body-limited
		/// reader; framing already happened in the base ReadMessage.
		/// </summary>
		protected override hrwgf ReadBody(lkhtd reader, sagkz header)
		{
			switch (header.dlbsh)
			{
			case nqscu.ymhnf:
				return finishedDeserializer.qsehn(reader, header);
			case nqscu.fiyao:
				return keyUpdateDeserializer.qsehn(reader, header);
			case nqscu.gpckf:
				return clientHelloDeserializer.qsehn(reader, header);
			case nqscu.uqiet:
				return serverHelloDeserializer.qsehn(reader, header);
			case nqscu.eyqaj:
				return newSessionTicketDeserializer.qsehn(reader, header);
			case nqscu.eoncu:
				return endOfEarlyDataDeserializer.qsehn(reader, header);
			case nqscu.qpmxz:
				return encryptedExtensionsDeserializer.qsehn(reader, header);
			case nqscu.ztmnx:
				return certificateDeserializer.qsehn(reader, header);
			case nqscu.qygra:
				return certificateRequestDeserializer.qsehn(reader, header);
			case nqscu.bwneq:
				return certificateVerifyDeserializer.qsehn(reader, header);
			default:
				// Other message types fall back to a lookup, which throws KeyNotFoundException if
				// none is registered.
				return deserializers[header.dlbsh].qsehn(reader, header);
			}
		}
	}
}

namespace przdo
{
	using System;

	/// <summary>
	/// Base serializer: odedt writes the header from the message, then the subclass body, and
	/// returns the writer's bytes.
	/// </summary>
	internal abstract class MessageSerializer<TMessage> : vykiv where TMessage : hrwgf
	{
		protected abstract void WriteBody(snwfy writer, TMessage message);

		public ArrayView<byte> odedt(hrwgf message)
		{
			if (message == null)
			{
				throw new ArgumentNullException(gp.he(39080));
			}
			// Requires an exact runtime type match, so a subclass of TMessage is rejected as well.
			if (message.GetType() != typeof(TMessage))
			{
				throw new ArgumentException(gp.he(39080));
			}
			using snwfy writer = sevtm.gricz.vfpzn();
			WriteHeader(writer, message.rzgvt);
			TMessage typedMessage = (TMessage)message;
			WriteBody(writer, typedMessage);
			return writer.anowd();
		}

		/// <summary>
		/// Writes the 1-byte type, then the body length through xuplt.ldszm, taken from the header
		/// the message already holds.
		/// </summary>
		protected virtual void WriteHeader(snwfy writer, sagkz header)
		{
			writer.olsyd((byte)header.dlbsh);
			xuplt.ldszm(writer, header.hudzz);
		}

		/// <summary>
		/// Writes the 2-byte total from qzytk, then each extension, which writes itself.
		/// </summary>
		protected virtual void WriteExtensions(snwfy writer, fdayw extensions)
		{
			if (writer == null)
			{
				throw new ArgumentNullException(gp.he(39076));
			}
			if (extensions == null)
			{
				throw new ArgumentNullException(gp.he(39097));
			}
			int length = extensions.qzytk();
			writer.xaadq((ushort)length);
			foreach (uucuq item in extensions.veevm)
			{
				item.ahysj(writer);
			}
		}
	}
}

namespace przdo
{
	using System;
	using System.Collections.Generic;

	/// <summary>
	/// Routes serialization by message type to the per-type serializers taken from the dictionary;
	/// the ten known types must be present, or the constructor throws KeyNotFoundException.
	/// </summary>
	internal class HandshakeMessageSerializer : vykiv
	{
		private readonly Dictionary<nqscu, vykiv> serializers;

		private readonly vykiv certificateRequestSerializer;

		private readonly vykiv certificateSerializer;

		private readonly vykiv certificateVerifySerializer;

		private readonly vykiv clientHelloSerializer;

		private readonly vykiv encryptedExtensionsSerializer;

		private readonly vykiv endOfEarlyDataSerializer;

		private readonly vykiv finishedSerializer;

		private readonly vykiv keyUpdateSerializer;

		private readonly vykiv newSessionTicketSerializer;

		private readonly vykiv serverHelloSerializer;

		public HandshakeMessageSerializer(Dictionary<nqscu, vykiv> messageSerializers)
		{
			serializers = messageSerializers;
			certificateRequestSerializer = serializers[nqscu.qygra];
			certificateSerializer = serializers[nqscu.ztmnx];
			certificateVerifySerializer = serializers[nqscu.bwneq];
			clientHelloSerializer = serializers[nqscu.gpckf];
			encryptedExtensionsSerializer = serializers[nqscu.qpmxz];
			endOfEarlyDataSerializer = serializers[nqscu.eoncu];
			finishedSerializer = serializers[nqscu.ymhnf];
			keyUpdateSerializer = serializers[nqscu.fiyao];
			newSessionTicketSerializer = serializers[nqscu.eyqaj];
			serverHelloSerializer = serializers[nqscu.uqiet];
		}

		public ArrayView<byte> odedt(hrwgf message)
		{
			if (message == null)
			{
				throw new ArgumentNullException(gp.he(39049));
			}
			// Messages whose aicbm is true are rejected, and EndOfEarlyDataMessage always returns
			// true here.
			if (message.aicbm)
			{
				throw new ArgumentException(gp.he(16046));
			}
			// Types outside the ten listed fall back to a dictionary lookup, which throws
			// KeyNotFoundException if the type has no entry.
			return message.rzgvt.dlbsh switch
			{
				nqscu.ymhnf => finishedSerializer.odedt(message), 
				nqscu.fiyao => keyUpdateSerializer.odedt(message), 
				nqscu.gpckf => clientHelloSerializer.odedt(message), 
				nqscu.uqiet => serverHelloSerializer.odedt(message), 
				nqscu.eyqaj => newSessionTicketSerializer.odedt(message), 
				nqscu.eoncu => endOfEarlyDataSerializer.odedt(message), 
				nqscu.qpmxz => encryptedExtensionsSerializer.odedt(message), 
				nqscu.ztmnx => certificateSerializer.odedt(message), 
				nqscu.qygra => certificateRequestSerializer.odedt(message), 
				nqscu.bwneq => certificateVerifySerializer.odedt(message), 
				_ => serializers[message.rzgvt.dlbsh].odedt(message), 
			};
		}
	}
}

namespace przdo
{
	/// <summary>
	/// The body is a single byte, read as the request value.
	/// </summary>
	internal class KeyUpdateDeserializer : MessageDeserializer<qyetl>
	{
		public KeyUpdateDeserializer(HandshakeExtensionRules rules, gbtnd readerFactory) : base(rules, readerFactory)
		{
		}

		protected override qyetl ReadBody(lkhtd reader, sagkz header)
		{
			feqqf request = (feqqf)reader.douit();
			return new qyetl(header, request);
		}
	}
}

namespace przdo
{
	internal class KeyUpdateSerializer : MessageSerializer<qyetl>
	{
		protected override void WriteBody(snwfy writer, qyetl message)
		{
			writer.olsyd((byte)message.rmliz);
		}
	}
}

namespace przdo
{
	internal class NewSessionTicketDeserializer : MessageDeserializer<lrmkx>
	{
		public NewSessionTicketDeserializer(HandshakeExtensionRules rules, gbtnd readerFactory) : base(rules, readerFactory)
		{
		}

		/// <summary>
		/// Body layout: two 4-byte values, a nonce with a 1-byte length, a ticket with a 2-byte
		/// length, then the extensions.
		/// </summary>
		protected override lrmkx ReadBody(lkhtd reader, sagkz header)
		{
			uint lifetime = reader.daeky();
			uint ageAdd = reader.daeky();
			byte nonceLength = reader.douit();
			ArrayView<byte> nonce = reader.ontuv(nonceLength);
			ushort ticketLength = reader.xhwzi();
			ArrayView<byte> ticket = reader.ontuv(ticketLength);
			fdayw extensions = ReadExtensions(reader, header);
			return new lrmkx(header, lifetime, ageAdd, nonce, ticket, extensions);
		}
	}
}

namespace przdo
{
	internal class NewSessionTicketSerializer : MessageSerializer<lrmkx>
	{
		/// <summary>
		/// Writes the same layout the deserializer reads; the message itself is passed as the
		/// extension collection.
		/// </summary>
		protected override void WriteBody(snwfy writer, lrmkx message)
		{
			writer.uiror(message.kkerj);
			writer.uiror(message.rmofn);
			writer.olsyd((byte)message.tqcwm.Length);
			xuplt.bknpl(writer, message.tqcwm);
			writer.xaadq((ushort)message.qcydg.Length);
			xuplt.bknpl(writer, message.qcydg);
			WriteExtensions(writer, message);
		}
	}
}

namespace przdo
{
	using Rebex.Net.Tls13;

	internal class ServerHelloDeserializer : MessageDeserializer<rfivb>
	{
		public ServerHelloDeserializer(HandshakeExtensionRules rules, gbtnd readerFactory) : base(rules, readerFactory)
		{
		}

		/// <summary>
		/// Body layout: a 2-byte version, 32 random bytes, a session id with a 1-byte length, a
		/// 2-byte cipher suite, a 1-byte compression value and the extensions.
		/// </summary>
		protected override rfivb ReadBody(lkhtd reader, sagkz header)
		{
			yyybm version = (yyybm)reader.xhwzi();
			byte[] random = reader.naoop(32);
			byte sessionIdLength = reader.douit();
			ArrayView<byte> sessionId = reader.ontuv(sessionIdLength);
			ushort cipherSuite = reader.xhwzi();
			byte compression = reader.douit();
			fdayw extensions = ReadExtensions(reader, header);
			rfivb message = new rfivb(header, version, (ArrayView<byte>)random, sessionId, compression, cipherSuite, extensions);
			krgyz<yyybm> supportedVersion = message.xzvid();
			// When xzvid finds a value, no extension type check is done; only otherwise is each
			// extension type checked against the rules.
			if (supportedVersion.wopni)
			{
				return message;
			}
			foreach (uucuq extension in message.veevm)
			{
				rwvrz key = extension.mmlfm;
				if (!qirao.IsAllowed(header, key))
				{
					throw new Tls13SemanticException(roihn.ihwnc(gp.he(39736), key));
				}
			}
			return message;
		}
	}
}

namespace przdo
{
	internal class ServerHelloSerializer : MessageSerializer<rfivb>
	{
		/// <summary>
		/// Writes the fields in the order ServerHelloDeserializer reads them; the cipher suite
		/// (vfuee) goes before the compression byte (limar).
		/// </summary>
		protected override void WriteBody(snwfy writer, rfivb message)
		{
			writer.xaadq((ushort)message.bchpt);
			xuplt.bknpl(writer, message.svdtm);
			writer.olsyd((byte)message.wlxai.Length);
			xuplt.bknpl(writer, message.wlxai);
			writer.xaadq(message.vfuee);
			writer.olsyd(message.limar);
			WriteExtensions(writer, message);
		}
	}
}

namespace przdo
{
	using System;

	/// <summary>
	/// Holds the request context and the certificate list; a null header is allowed and is what the
	/// two-argument constructor passes.
	/// </summary>
	internal class CertificateMessage : hrwgf
	{
		public const string MessageName = "Certificate";

		[xueel]
		private ArrayView<byte> requestContext;

		[xueel]
		private ArrayView<pxjfb> certificateList;

		public CertificateMessage(sagkz header, ArrayView<byte> context, ArrayView<pxjfb> certificates) : base(header)
		{
			if (header != null && header.dlbsh != nqscu.ztmnx)
			{
				throw new ArgumentException(gp.he(39920));
			}
			requestContext = context;
			certificateList = certificates;
		}

		public CertificateMessage(ArrayView<byte> context, ArrayView<pxjfb> certificates) : this((sagkz)null, context, certificates)
		{
		}

		public ArrayView<byte> RequestContext
		{
			get
			{
				gnucd();
				return requestContext;
			}
		}

		public ArrayView<pxjfb> CertificateList
		{
			get
			{
				gnucd();
				return certificateList;
			}
		}

		/// <summary>
		/// Body size: a 1-byte context length, the context, a 3-byte list length and the list size
		/// from hvtez.tkrwb. For example, an empty context and a 100-byte list give 104.
		/// </summary>
		protected override int uadzp()
		{
			return 1 + RequestContext.Length + 3 + hvtez.tkrwb(CertificateList);
		}

		protected override nqscu dqcok()
		{
			return nqscu.ztmnx;
		}

		public override string iseim()
		{
			gnucd();
			return gp.he(55268);
		}

		protected override nhffi<qpxjr> ougvf(bttvl visitor)
		{
			return visitor.rdwfm(this);
		}

		public override string ToString()
		{
			return mafkx.bcgyg(this, new pvztf()).ToString();
		}
	}
}

namespace przdo
{
	using System;
	using System.Collections.Generic;

	/// <summary>
	/// Wraps an extension collection and forwards every fdayw member to it after calling gnucd.
	/// </summary>
	internal class CertificateRequestMessage : hrwgf, fdayw, IDisposable
	{
		public const string MessageName = "CertificateRequest";

		[xueel]
		private ArrayView<byte> requestContext;

		private fdayw extensions;

		/// <summary>
		/// The extension collection must not be null, because every forwarding member dereferences
		/// it.
		/// </summary>
		public CertificateRequestMessage(sagkz header, ArrayView<byte> context, fdayw messageExtensions) : base(header)
		{
			if (messageExtensions == null)
			{
				throw new ArgumentNullException(gp.he(60091));
			}
			if (header != null && header.dlbsh != nqscu.qygra)
			{
				throw new ArgumentException(gp.he(39920));
			}
			requestContext = context;
			extensions = messageExtensions;
		}

		public CertificateRequestMessage(ArrayView<byte> context, fdayw messageExtensions) : this((sagkz)null, context, messageExtensions)
		{
		}

		public ArrayView<byte> RequestContext
		{
			get
			{
				gnucd();
				return requestContext;
			}
		}

		public IEnumerable<uucuq> veevm
		{
			get
			{
				gnucd();
				return extensions.veevm;
			}
		}

		public krgyz<uucuq> zcatx
		{
			get
			{
				gnucd();
				return extensions.zcatx;
			}
		}

		public int rprtd
		{
			get
			{
				gnucd();
				return extensions.rprtd;
			}
		}

		public krgyz<uucuq> jeqty(rwvrz extensionType)
		{
			gnucd();
			return extensions.jeqty(extensionType);
		}

		public int qzytk()
		{
			gnucd();
			return extensions.qzytk();
		}

		public bool kxeer(rwvrz extensionType)
		{
			gnucd();
			return extensions.kxeer(extensionType);
		}

		public void ffwpa(uucuq extension)
		{
			gnucd();
			extensions.ffwpa(extension);
		}

		public void vzzaw()
		{
			gnucd();
			extensions.vzzaw();
		}

		public bool HasRequestContext()
		{
			gnucd();
			return !requestContext.IsEmpty;
		}

		public override string iseim()
		{
			gnucd();
			return gp.he(55149);
		}

		public override string ToString()
		{
			gnucd();
			return mafkx.dqpah(this, new pvztf()).ToString();
		}

		protected override nhffi<qpxjr> ougvf(bttvl visitor)
		{
			return visitor.kbvxs(this);
		}

		/// <summary>
		/// Body size: a 1-byte context length, the context, a 2-byte extensions length and the
		/// extension bytes; for example, an empty context with 10 extension bytes gives 13.
		/// </summary>
		protected override int uadzp()
		{
			return 1 + RequestContext.Length + 2 + qzytk();
		}

		protected override nqscu dqcok()
		{
			return nqscu.qygra;
		}

		/// <summary>
		/// CompareExchange sets the field to null only if it still holds current and returns the
		/// old value. Only the call that sees it non-null disposes it, so the extensions are
		/// disposed at most once.
		/// </summary>
		protected override void iiwuy(bool disposing)
		{
			if (disposing)
			{
				fdayw current = extensions;
				if (current != null && System.Threading.Interlocked.CompareExchange(ref extensions, null, current) != null)
				{
					current.Dispose();
				}
			}
			base.iiwuy(disposing);
		}
	}
}

namespace przdo
{
	using System;

	/// <summary>
	/// Holds the signature scheme and a signature that must not be empty.
	/// </summary>
	internal class CertificateVerifyMessage : hrwgf
	{
		public const string MessageName = "CertificateVerify";

		private readonly xdidz signatureScheme;

		[xueel]
		private ArrayView<byte> signature;

		public CertificateVerifyMessage(sagkz header, xdidz scheme, ArrayView<byte> signatureData) : base(header)
		{
			if (header != null && header.dlbsh != nqscu.bwneq)
			{
				throw new ArgumentException(gp.he(39920));
			}
			if (signatureData.IsEmpty)
			{
				throw new ArgumentException(gp.he(60031));
			}
			// The scheme goes through xhsyu.kteda before it is stored.
			xhsyu.kteda(scheme);
			signatureScheme = scheme;
			signature = signatureData;
		}

		public CertificateVerifyMessage(xdidz scheme, ArrayView<byte> signatureData) : this((sagkz)null, scheme, signatureData)
		{
		}

		public xdidz SignatureScheme
		{
			get
			{
				gnucd();
				return signatureScheme;
			}
		}

		public ArrayView<byte> Signature
		{
			get
			{
				gnucd();
				return signature;
			}
		}

		public override string iseim()
		{
			return gp.he(55288);
		}

		public override string ToString()
		{
			return mafkx.mcwgp(this, new pvztf()).ToString();
		}

		/// <summary>
		/// Body size is 4 fixed bytes plus the signature; for example, a 64-byte signature gives
		/// 68.
		/// </summary>
		protected override int uadzp()
		{
			return 4 + Signature.Length;
		}

		protected override nqscu dqcok()
		{
			return nqscu.bwneq;
		}

		protected override nhffi<qpxjr> ougvf(bttvl visitor)
		{
			return visitor.kugrq(this);
		}
	}
}

namespace przdo
{
	/// <summary>
	/// Has no body fields, so its body size is 0.
	/// </summary>
	internal class EndOfEarlyDataMessage : hrwgf
	{
		/// <summary>
		/// Always true, so HandshakeMessageSerializer.odedt throws ArgumentException for this
		/// message.
		/// </summary>
		public override bool aicbm
		{
			get
			{
				gnucd();
				return true;
			}
		}

		public override string iseim()
		{
			gnucd();
			return gp.he(39042);
		}

		protected override nhffi<qpxjr> ougvf(bttvl visitor)
		{
			return visitor.uwpkp(this);
		}

		protected override int uadzp()
		{
			return 0;
		}

		/// <summary>
		/// Reports nqscu.kudat as its type code.
		/// </summary>
		protected override nqscu dqcok()
		{
			return nqscu.kudat;
		}
	}
}
