/*
 * Channel open message (code 90) for "session", "direct-tcpip" and "forwarded-tcpip" channels.
 * Parsing reads the type and three uints. For the two TCP types it then reads a string, a uint, a
 * string and a uint into extraData; sessions leave extraData null, and any other type throws
 * NotSupportedException. Building takes its values from an ncsqk channel, and csnyw writes the
 * same fields in the same order.
 */
using System;
using System.Text;

namespace lwble
{
	// === SSH_MSG_CHANNEL_OPEN ===

	internal class ztskf : jcsgo
	{
		public const string xvvtj = "session";

		public const string naulp = "direct-tcpip";

		public const string pvtba = "forwarded-tcpip";

		private string channelType;

		private uint senderChannel;

		private uint initialWindowSize;

		private uint maxPacketSize;

		private object[] extraData;

		// message serialization method
		public override void csnyw(tpbsu writer)
		{
			byte code = 90;
			jcsgo.dmgmj(writer, code);
			jcsgo.mkzpz(writer, channelType);
			jcsgo.uqizs(writer, senderChannel);
			jcsgo.uqizs(writer, initialWindowSize);
			jcsgo.uqizs(writer, maxPacketSize);
			jcsgo.heqfz(writer, extraData);
		}

		public string csnut
		{
			get
			{
				return channelType;
			}
		}

		public uint aamvd
		{
			get
			{
				return senderChannel;
			}
		}

		public uint huyqg
		{
			get
			{
				return initialWindowSize;
			}
		}

		public uint wwygj
		{
			get
			{
				return maxPacketSize;
			}
		}

		public object[] etcbm
		{
			get
			{
				return extraData;
			}
		}

		// message deserialization constructor
		public ztskf(byte[] buffer, int offset, int count, Encoding encoding)
		{
			vnyhb reader = new vnyhb(buffer, offset, count, encoding);
			byte code = reader.kutwd();
			if (code != 90)
			{
				throw new rngnp(pwevj.eaijo, jxerz.mnfno("Invalid message code ({0})", code));
			}
			channelType = reader.zexuh();
			senderChannel = reader.skime();
			initialWindowSize = reader.skime();
			maxPacketSize = reader.skime();
			string type = channelType;
			if (type != "session")
			{
				if (type == "direct-tcpip" || type == "forwarded-tcpip")
				{
					extraData = new object[4];
					extraData[0] = reader.zexuh();
					extraData[1] = reader.skime();
					extraData[2] = reader.zexuh();
					extraData[3] = reader.skime();
				}
				else
				{
					throw new NotSupportedException();
				}
			}
		}

		public ztskf(ncsqk channel, int packetSize, object[] args)
		{
			// The packet size is capped twice, here and then at the end by the window size. For
			// example, with mirsb 32768, packetSize 65536 and window 16384, this gives 32768 and
			// then min(16384, 32768) = 16384.
			packetSize = Math.Min(channel.mirsb, packetSize);
			switch (channel.kngty)
			{
			case jcilt.pqyqs:
				channelType = "session";
				// A session channel takes no arguments, and any arguments throw
				// NotSupportedException.
				if (args.Length != 0)
				{
					throw new NotSupportedException();
				}
				break;
			case jcilt.iyawu:
				channelType = "direct-tcpip";
				// args[0] must be a string and args[1] a boxed int, which is converted to uint.
				// The last two fields are always "" and 0.
				extraData = new object[4];
				extraData[0] = (string)args[0];
				extraData[1] = (uint)(int)args[1];
				extraData[2] = "";
				extraData[3] = 0u;
				break;
			// Case order does not matter in a C# switch, so ytsru still reaches its own case below
			// the default.
			default:
				throw new NotSupportedException();
			case jcilt.ytsru:
				channelType = "forwarded-tcpip";
				extraData = new object[4];
				extraData[0] = (string)args[0];
				extraData[1] = (uint)(int)args[1];
				extraData[2] = "";
				extraData[3] = 0u;
				break;
			}
			// These int values are cast to uint, so a negative value would wrap.
			senderChannel = (uint)channel.ayeeb;
			initialWindowSize = (uint)channel.kcwbo;
			maxPacketSize = (uint)Math.Min((long)initialWindowSize, (long)packetSize);
		}
	}
}
