/*
 * Builds and parses channel messages for an SSH-style protocol, each type deriving from btmai.
 * oapyp serializes a message as one type byte followed by its uint fields, written through btmai
 * helpers. The byte-array constructors read the same layout back with iijnn and throw SshException
 * when the leading byte is not the type this class expects.
 */
using System;
using System.Text;
using Rebex;
using Rebex.Net;

namespace ntcst
{
	class ChannelOpenConfirmationMessage : btmai
	{
		private uint recipientChannel;

		private uint senderChannel;

		private uint initialWindowSize;

		private uint maxPacketSize;

		public uint RecipientChannel => recipientChannel;

		public uint SenderChannel => senderChannel;

		public uint InitialWindowSize => initialWindowSize;

		public int MaxPacketSize
		{
			get
			{
				// Clamps the unsigned wire value to int: 0x80000000 (2147483648) comes back as
				// int.MaxValue, and 32768 is returned unchanged.
				if (maxPacketSize <= int.MaxValue)
				{
					return (int)maxPacketSize;
				}
				return int.MaxValue;
			}
		}

		public override void oapyp(logpv writer)
		{
			// Fields must be written in the same order the parsing constructor reads them, so a
			// change to one needs the same change to the other.
			btmai.hhztr(writer, 91);
			btmai.haxjy(writer, recipientChannel);
			btmai.haxjy(writer, senderChannel);
			btmai.haxjy(writer, initialWindowSize);
			btmai.haxjy(writer, maxPacketSize);
		}

		public ChannelOpenConfirmationMessage(byte[] data, int offset, int length, Encoding encoding)
		{
			iijnn reader = new iijnn(data, offset, length, encoding);
			// The type byte is checked before any field is read, so a mismatch fails without
			// consuming the rest.
			byte b = reader.rpifl();
			if (b != 91)
			{
				throw new SshException(fkgzs.evpgf, iifix.pwsfm("Unexpected packet {0}.", b));
			}
			recipientChannel = reader.tgzih();
			senderChannel = reader.tgzih();
			initialWindowSize = reader.tgzih();
			maxPacketSize = reader.tgzih();
		}

		// public constructor
		public ChannelOpenConfirmationMessage(uint recipient, uint sender, uint windowSize, uint packetSize)
		{
			recipientChannel = recipient;
			senderChannel = sender;
			initialWindowSize = windowSize;
			maxPacketSize = packetSize;
		}
	}

	class ChannelWindowAdjustMessage : btmai
	{
		private uint recipientChannel;

		private uint bytesToAdd;

		public uint RecipientChannel => recipientChannel;

		public uint BytesToAdd => bytesToAdd;

		public override void oapyp(logpv writer)
		{
			btmai.hhztr(writer, 93);
			btmai.haxjy(writer, recipientChannel);
			btmai.haxjy(writer, bytesToAdd);
		}

		// public constructor
		public ChannelWindowAdjustMessage(uint recipient, uint bytes)
		{
			recipientChannel = recipient;
			bytesToAdd = bytes;
		}

		/// <summary>
		/// Parses the layout that oapyp writes: type byte 93, then the recipient and the byte
		/// count.
		/// </summary>
		public ChannelWindowAdjustMessage(byte[] data, int offset, int length, Encoding encoding)
		{
			iijnn reader = new iijnn(data, offset, length, encoding);
			byte b = reader.rpifl();
			if (b != 93)
			{
				throw new SshException(fkgzs.evpgf, iifix.pwsfm("Unexpected packet {0}.", b));
			}
			recipientChannel = reader.tgzih();
			bytesToAdd = reader.tgzih();
		}
	}

	class ChannelMessage : btmai
	{
		private sgbnk messageType;

		private uint recipientChannel;

		public override void oapyp(logpv writer)
		{
			// Writes only the type byte and the recipient, because this class has no other fields
			// to send.
			btmai.hhztr(writer, (byte)messageType);
			btmai.haxjy(writer, recipientChannel);
		}

		// public constructor
		public ChannelMessage(sgbnk type, uint recipient)
		{
			// Only these five sgbnk values are accepted, and any other value throws
			// NotSupportedException.
			switch (type)
			{
			case sgbnk.wmgdf:
			case sgbnk.rrlro:
			case sgbnk.zxgzg:
			case sgbnk.lxpoh:
			case sgbnk.spzfh:
				break;
			default:
				throw new NotSupportedException();
			}
			messageType = type;
			recipientChannel = recipient;
		}
	}

	class ChannelDataMessage : btmai
	{
		private uint recipientChannel;

		private byte[] buffer;

		private int offset;

		private int count;

		public override void oapyp(logpv writer)
		{
			btmai.hhztr(writer, 94);
			btmai.haxjy(writer, recipientChannel);
			// The buffer is stored by reference, so the bytes from offset to offset+count are only
			// read here; changing them before oapyp runs changes what gets written.
			btmai.tixer(writer, buffer, offset, count, false);
		}

		// public constructor
		public ChannelDataMessage(uint recipient, byte[] data, int dataOffset, int dataCount)
		{
			recipientChannel = recipient;
			buffer = data;
			offset = dataOffset;
			count = dataCount;
		}
	}
}
