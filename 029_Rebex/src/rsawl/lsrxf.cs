/*
 * Builds and parses SSH channel messages, each class deriving from lsrxf. The parsing constructors
 * read fields from a byte range through a kuxjo reader after checking the leading type byte, and
 * throw pddxj on a mismatch, so a buffer must start at the message type. hejmx writes the same
 * fields to a lydix in the same order. Channel open and request messages carry type-specific extra
 * fields. SshChannelSimpleMessage and SshChannelDataMessage have no parsing constructor and are
 * only built for sending.
 */
using System;
using System.IO;
using System.Text;

namespace rsawl
{
	internal class SshChannelOpenMessage : lsrxf
	{
		public const string SessionChannelType = "session";

		public const string DirectTcpipChannelType = "direct-tcpip";

		public const string ForwardedTcpipChannelType = "forwarded-tcpip";

		private string channelType;

		private uint senderChannel;

		private uint windowSize;

		private uint packetSize;

		/// <summary>
		/// Stays null for the ex.fm(563) type. Otherwise it holds four entries in the order string,
		/// uint, string, uint. hejmx hands it to zudhd even when it is null.
		/// </summary>
		private object[] channelArguments;

		public string ChannelType => channelType;

		public uint SenderChannel => senderChannel;

		public uint InitialWindowSize => windowSize;

		public uint MaxPacketSize => packetSize;

		public object[] Arguments => channelArguments;

		public override void hejmx(lydix p0)
		{
			// The write order matches the read order in the parsing constructor, so a written
			// message parses back to the same fields.
			ivoxw(p0, 90);
			lhyci(p0, channelType);
			euncz(p0, senderChannel);
			euncz(p0, windowSize);
			euncz(p0, packetSize);
			zudhd(p0, channelArguments);
		}

		public SshChannelOpenMessage(byte[] buffer, int offset, int count, Encoding encoding)
		{
			kuxjo reader = new kuxjo(buffer, offset, count, encoding);
			byte b = reader.iiclk();
			if (b != 90)
			{
				// Thrown before any field is read, so the constructor fails without consuming
				// anything past the type byte.
				throw new pddxj(jzyec.ytnih, srmrk.mibby(ex.fm(408), b));
			}
			channelType = reader.msdwo();
			senderChannel = reader.zqbiv();
			windowSize = reader.zqbiv();
			packetSize = reader.zqbiv();
			// Only three types are accepted: ex.fm(563) has no extra fields, while ex.fm(571) and
			// ex.fm(555) carry four. Any other type throws, but only after the header fields have
			// already been read.
			if (channelType != ex.fm(563))
			{
				if (channelType == ex.fm(571) || channelType == ex.fm(555))
				{
					channelArguments = new object[4];
					channelArguments[0] = reader.msdwo();
					channelArguments[1] = reader.zqbiv();
					channelArguments[2] = reader.msdwo();
					channelArguments[3] = reader.zqbiv();
				}
				else
				{
					throw new NotSupportedException();
				}
			}
		}

		public SshChannelOpenMessage(ivacd channel, int maxPacketSize, object[] arguments)
		{
			// The channel's kyezc caps the caller's limit. For example, kyezc 32768 and
			// maxPacketSize 65536 give 32768, which is then capped again by the window size below.
			maxPacketSize = Math.Min(channel.kyezc, maxPacketSize);
			switch (channel.aswfd)
			{
			case hmqgd.bcyaj:
				channelType = ex.fm(563);
				if (arguments.Length != 0)
				{
					throw new NotSupportedException();
				}
				break;
			// This case and the next build the same four-entry layout and differ only in the type
			// string. arguments must hold a string and a boxed int at indexes 0 and 1, or the
			// indexing or casts throw.
			case hmqgd.voqrc:
				channelType = ex.fm(555);
				channelArguments = new object[4];
				channelArguments[0] = (string)arguments[0];
				// The port arrives boxed as int, so it is unboxed to int before converting to
				// uint. Unboxing a boxed int straight to uint would throw InvalidCastException.
				channelArguments[1] = (uint)(int)arguments[1];
				// The second address pair is fixed: the string from ex.fm(732) and port 0.
				channelArguments[2] = ex.fm(732);
				channelArguments[3] = 0u;
				break;
			case hmqgd.ngdju:
				channelType = ex.fm(571);
				channelArguments = new object[4];
				channelArguments[0] = (string)arguments[0];
				channelArguments[1] = (uint)(int)arguments[1];
				channelArguments[2] = ex.fm(732);
				channelArguments[3] = 0u;
				break;
			default:
				throw new NotSupportedException();
			}
			senderChannel = channel.qnwgf;
			windowSize = (uint)channel.oaccs;
			// The packet size never exceeds the initial window. For example, a window of 16384
			// with a limit of 32768 gives 16384.
			packetSize = (uint)Math.Min((long)windowSize, maxPacketSize);
		}
	}
	internal class SshChannelOpenFailureMessage : lsrxf
	{
		private uint recipient;

		private uint reason;

		private string message;

		private string language;

		public override void hejmx(lydix p0)
		{
			ivoxw(p0, 92);
			euncz(p0, recipient);
			euncz(p0, reason);
			lhyci(p0, message);
			lhyci(p0, language);
		}

		public uint RecipientChannel => recipient;

		public uint ReasonCode => reason;

		public string Description => message;

		public SshChannelOpenFailureMessage(uint recipientChannel, uint reasonCode, string description)
		{
			recipient = recipientChannel;
			reason = reasonCode;
			message = description;
			// Only the parsing constructor fills the language from the wire, and no property
			// exposes it.
			language = "";
		}

		public SshChannelOpenFailureMessage(byte[] buffer, int offset, int count, Encoding encoding)
		{
			kuxjo reader = new kuxjo(buffer, offset, count, encoding);
			byte b = reader.iiclk();
			if (b != 92)
			{
				throw new pddxj(jzyec.ytnih, srmrk.mibby(ex.fm(408), b));
			}
			recipient = reader.zqbiv();
			reason = reader.zqbiv();
			message = reader.msdwo();
			language = reader.msdwo();
		}
	}
	internal class SshChannelOpenConfirmationMessage : lsrxf
	{
		private uint recipient;

		private uint sender;

		private uint windowSize;

		private uint packetSize;

		public uint RecipientChannel => recipient;

		public uint SenderChannel => sender;

		public uint InitialWindowSize => windowSize;

		public int MaxPacketSize
		{
			get
			{
				// The wire value is unsigned, so values above int.MaxValue are clamped. For
				// example, 0xFFFFFFFF reads as 2147483647 instead of turning negative.
				if (packetSize <= int.MaxValue)
				{
					return (int)packetSize;
				}
				return int.MaxValue;
			}
		}

		public override void hejmx(lydix p0)
		{
			ivoxw(p0, 91);
			euncz(p0, recipient);
			euncz(p0, sender);
			euncz(p0, windowSize);
			euncz(p0, packetSize);
		}

		public SshChannelOpenConfirmationMessage(byte[] buffer, int offset, int count, Encoding encoding)
		{
			kuxjo reader = new kuxjo(buffer, offset, count, encoding);
			byte b = reader.iiclk();
			if (b != 91)
			{
				throw new pddxj(jzyec.ytnih, srmrk.mibby(ex.fm(408), b));
			}
			recipient = reader.zqbiv();
			sender = reader.zqbiv();
			windowSize = reader.zqbiv();
			packetSize = reader.zqbiv();
		}

		public SshChannelOpenConfirmationMessage(uint recipientChannel, uint senderChannel, uint initialWindowSize, uint maxPacketSize)
		{
			recipient = recipientChannel;
			sender = senderChannel;
			windowSize = initialWindowSize;
			packetSize = maxPacketSize;
		}
	}
	internal class SshChannelRequestMessage : lsrxf
	{
		private uint channel;

		private string requestName;

		private byte[] requestData;

		private bool replyWanted;

		public string RequestName => requestName;

		public bool WantReply => replyWanted;

		public void Process(rrfwx p0)
		{
			// This reads requestData with stpeh.gcyah, not the encoding given at construction.
			// requestData must not be null here. Request names other than the two handled below
			// are ignored without error.
			kuxjo reader = new kuxjo(requestData, 0, requestData.Length, stpeh.gcyah);
			if (requestName == ex.fm(708))
			{
				uint num = reader.zqbiv();
				p0.bkyui(num);
			}
			else if (requestName == ex.fm(712))
			{
				string text = reader.msdwo();
				bool contigPackets = reader.pkthk();
				string whatEncoding = reader.msdwo();
				p0.hrpvv(text, contigPackets, whatEncoding);
			}
		}

		public override void hejmx(lydix p0)
		{
			ivoxw(p0, 98);
			euncz(p0, channel);
			lhyci(p0, requestName);
			mnims(p0, replyWanted);
			if (requestData != null)
			{
				// With no parameters, nothing follows the reply flag in the written message.
				mrjps(p0, requestData, true);
			}
		}

		public SshChannelRequestMessage(uint recipientChannel, string name, bool wantReply, Encoding encoding, params object[] parameters)
		{
			channel = recipientChannel;
			requestName = name;
			replyWanted = wantReply;
			if (parameters != null && parameters.Length > 0)
			{
				lydix writer = new lydix(encoding);
				for (int i = 0; i < parameters.Length; i++)
				{
					object obj = parameters[i];
					// Only string and uint parameters are encoded. A boxed int such as 5 throws
					// NotSupportedException, so callers must pass 5u.
					if (obj is string)
					{
						lhyci(writer, (string)obj);
						continue;
					}
					if (!(obj is uint))
					{
						throw new NotSupportedException();
					}
					euncz(writer, (uint)obj);
				}
				// Here lydix is used as a MemoryStream, and ToArray returns the bytes written for
				// all parameters.
				requestData = ((MemoryStream)writer).ToArray();
			}
		}

		public SshChannelRequestMessage(byte[] buffer, int offset, int count, Encoding encoding)
		{
			kuxjo reader = new kuxjo(buffer, offset, count, encoding);
			byte b = reader.iiclk();
			if (b != 98)
			{
				throw new pddxj(jzyec.ytnih, srmrk.mibby(ex.fm(408), b));
			}
			channel = reader.zqbiv();
			requestName = reader.msdwo();
			replyWanted = reader.pkthk();
			// The remaining bytes are stored unparsed by qmdwv. Process decodes them later
			// according to requestName.
			requestData = reader.qmdwv();
		}
	}
	internal class SshChannelWindowAdjustMessage : lsrxf
	{
		private uint recipient;

		private uint increment;

		public uint RecipientChannel => recipient;

		public uint BytesToAdd => increment;

		public override void hejmx(lydix p0)
		{
			ivoxw(p0, 93);
			euncz(p0, recipient);
			euncz(p0, increment);
		}

		public SshChannelWindowAdjustMessage(uint recipientChannel, uint bytesToAdd)
		{
			recipient = recipientChannel;
			// Both values are stored as given, and a zero increment is not rejected.
			increment = bytesToAdd;
		}

		public SshChannelWindowAdjustMessage(byte[] buffer, int offset, int count, Encoding encoding)
		{
			kuxjo reader = new kuxjo(buffer, offset, count, encoding);
			byte b = reader.iiclk();
			if (b != 93)
			{
				throw new pddxj(jzyec.ytnih, srmrk.mibby(ex.fm(408), b));
			}
			recipient = reader.zqbiv();
			increment = reader.zqbiv();
		}
	}
	internal class SshChannelSimpleMessage : lsrxf
	{
		private yszzh packetType;

		private uint recipient;

		public override void hejmx(lydix p0)
		{
			// The type byte is the enum value cast to byte, so the accepted yszzh members must
			// have values that fit in a byte.
			ivoxw(p0, (byte)packetType);
			euncz(p0, recipient);
		}

		public SshChannelSimpleMessage(yszzh packet, uint recipientChannel)
		{
			// Only these five yszzh members are accepted and anything else throws, so hejmx can
			// only write one of them.
			switch (packet)
			{
			case yszzh.nqjoj:
			case yszzh.xqpju:
			case yszzh.atdit:
			case yszzh.dljtn:
			case yszzh.rvxrl:
				packetType = packet;
				recipient = recipientChannel;
				break;
			default:
				throw new NotSupportedException();
			}
		}
	}
	internal class SshChannelDataMessage : lsrxf
	{
		private uint recipient;

		private byte[] data;

		private int dataOffset;

		private int dataLength;

		public override void hejmx(lydix p0)
		{
			ivoxw(p0, 94);
			euncz(p0, recipient);
			jbgwb(p0, data, dataOffset, dataLength, false);
		}

		public SshChannelDataMessage(uint recipientChannel, byte[] buffer, int offset, int count)
		{
			recipient = recipientChannel;
			// The array reference is kept, not copied. The caller must leave the
			// offset..offset+count range unchanged until hejmx has run.
			data = buffer;
			dataOffset = offset;
			dataLength = count;
		}
	}
}
