// Written from their callers (the connection service CEA and the channel GEA) on the PX buffer,
// ported from the other version of the same messages in Packets.KXN.cs (ChannelOpenPacket,
// ChannelOpenConfirmationPacket, ChannelOpenFailurePacket, ChannelPayload, ChannelRequestPayload)
// and Packets.cs (ChannelWindowAdjustPacket): no file declares QIM, NIM, ZIM, HIM, CIM or TIM.
using System;
using Rebex.IO;

namespace Rebex.Net.Protocols.Ssh.Packets
{
	/// <summary>
	/// Channel open message. FM is the sender's channel, AM its initial window and MM its maximum
	/// packet size.
	/// </summary>
	internal class QIM : KEA
	{
		readonly string channelType;
		readonly int senderChannel;
		readonly uint initialWindowSize;
		readonly uint maximumPacketSize;
		readonly string hostToConnect;
		readonly int portToConnect;

		public QIM(PX input)
			: base(YDM.JD)
		{
			try {
				channelType = input.ZD();
				senderChannel = input.CD();
				initialWindowSize = input.TD();
				maximumPacketSize = input.TD();

				// Only this channel type carries a target host and port; writing never sends them
				// back.
				if (channelType == "direct-tcpip") {
					hostToConnect = input.ZD();
					portToConnect = input.CD();
				}
			}
			catch (Exception e) {
				throw new AFM(false, ODM.D, "Error while parsing packet.", e);
			}
		}

		public QIM(string channelType, int channelNumber, uint windowSize)
			: base(YDM.JD)
		{
			this.channelType = channelType;
			senderChannel = channelNumber;
			initialWindowSize = windowSize;
			// The maximum packet size is fixed at 65536 for locally built requests.
			maximumPacketSize = 65536;
		}

		protected override void DA(PX output)
		{
			output.UD(channelType);
			output.UD(senderChannel);
			output.UD(initialWindowSize);
			output.UD(maximumPacketSize);
		}

		public string RA
		{
			get { return channelType; }
		}

		public int FM
		{
			get { return senderChannel; }
		}

		public uint AM
		{
			get { return initialWindowSize; }
		}

		public uint MM
		{
			get { return maximumPacketSize; }
		}

		public string VA
		{
			get { return hostToConnect; }
		}

		public int SM
		{
			get { return portToConnect; }
		}
	}

	/// <summary>
	/// Channel open confirmation. SM is the recipient's channel, FM the sender's.
	/// </summary>
	internal class NIM : KEA
	{
		readonly int recipientChannel;
		readonly int senderChannel;
		readonly uint initialWindowSize;
		readonly uint maximumPacketSize;

		public NIM(PX input)
			: base(YDM.QD)
		{
			try {
				recipientChannel = input.CD();
				senderChannel = input.CD();
				initialWindowSize = input.TD();
				maximumPacketSize = input.TD();
			}
			catch (Exception e) {
				throw new AFM(false, ODM.D, "Error while parsing packet.", e);
			}
		}

		public NIM(int recipientChannelNumber, int senderChannelNumber, uint windowSize)
			: base(YDM.QD)
		{
			recipientChannel = recipientChannelNumber;
			senderChannel = senderChannelNumber;
			initialWindowSize = windowSize;
			maximumPacketSize = 65536;
		}

		protected override void DA(PX output)
		{
			output.UD(recipientChannel);
			output.UD(senderChannel);
			output.UD(initialWindowSize);
			output.UD(maximumPacketSize);
		}

		public int SM
		{
			get { return recipientChannel; }
		}

		public int FM
		{
			get { return senderChannel; }
		}

		public uint AM
		{
			get { return initialWindowSize; }
		}

		public uint MM
		{
			get { return maximumPacketSize; }
		}
	}

	/// <summary>
	/// Channel open failure. SM is the recipient's channel.
	/// </summary>
	internal class ZIM : KEA
	{
		readonly int recipientChannel;
		readonly int reasonCode;
		readonly string description;

		public ZIM(PX input)
			: base(YDM.ND)
		{
			try {
				recipientChannel = input.CD();
				reasonCode = input.CD();
				description = input.ZD();
				input.ZD();
			}
			catch (Exception e) {
				throw new AFM(false, ODM.D, "Error while parsing packet.", e);
			}
		}

		public ZIM(int recipientChannelNumber, int reasonCode, string message)
			: base(YDM.ND)
		{
			recipientChannel = recipientChannelNumber;
			this.reasonCode = reasonCode;
			description = message;
		}

		protected override void DA(PX output)
		{
			output.UD(recipientChannel);
			output.UD(reasonCode);
			output.UD(description);
			output.UD("");
		}

		public int SM
		{
			get { return recipientChannel; }
		}

		public int AM
		{
			get { return reasonCode; }
		}

		public string RA
		{
			get { return description; }
		}

		public override string ToString()
		{
			var result = "Unable to open channel.";

			// The reason codes of RFC 4254: 1 prohibited, 2 connect failed, 3 unknown type,
			// 4 resource shortage.
			switch (reasonCode) {
				case 1:
					result += " Administratively prohibited.";
					break;
				case 2:
					result += " Connect failed.";
					break;
				case 4:
					result += " Resource shortage.";
					break;
				case 3:
					result += " Unknown channel type.";
					break;
				default:
					result += " Error code " + reasonCode + ".";
					break;
			}
			// Descriptions of 64 characters or more are left out of the text.
			if (description.Length < 64) {
				result += " " + description;
				if (!result.EndsWith(".")) {
					result += ".";
				}
			}

			return result;
		}
	}

	/// <summary>
	/// Body of a channel message, written after the recipient channel; O is its message type.
	/// </summary>
	internal abstract class HIM
	{
		readonly YDM packetType;

		protected HIM(YDM type)
		{
			packetType = type;
		}

		public YDM O
		{
			get { return packetType; }
		}

		public abstract void L(PX output);
	}

	/// <summary>
	/// Channel request: C is the request name, J the want-reply flag, T the argument (command,
	/// subsystem or terminal), Q and N the terminal's columns and rows.
	/// </summary>
	internal class CIM : HIM
	{
		readonly string requestName;
		readonly bool wantReply;
		readonly int? exitStatus;
		readonly string argument;
		readonly int columns;
		readonly int rows;

		public CIM(PX input)
			: base(YDM.FF)
		{
			try {
				requestName = input.ZD();
				wantReply = input.FD() != 0;

				// Unknown request names keep only the name and the reply flag.
				switch (requestName) {
					case "pty-req":
						argument = input.ZD();
						columns = input.CD();
						rows = input.CD();
						break;
					case "exec":
					case "subsystem":
						argument = input.ZD();
						break;
					case "window-change":
						columns = input.CD();
						rows = input.CD();
						break;
				}
			}
			catch (Exception e) {
				throw new AFM(false, ODM.D, "Error while parsing packet.", e);
			}
		}

		/// <summary>
		/// Constructor for 'shell', 'exec' or 'subsystem' (a null argument is not written).
		/// </summary>
		public CIM(string requestName, string subsystemName)
			: base(YDM.FF)
		{
			this.requestName = requestName;
			argument = subsystemName;
			wantReply = true;
		}

		/// <summary>
		/// Constructor for requests carrying an integer value ('exit-status').
		/// </summary>
		public CIM(string requestName, int exitStatus)
			: base(YDM.FF)
		{
			this.requestName = requestName;
			wantReply = false;
			this.exitStatus = exitStatus;
		}

		public string C
		{
			get { return requestName; }
		}

		public string T
		{
			get { return argument; }
		}

		public bool J
		{
			get { return wantReply; }
		}

		public int Q
		{
			get { return columns; }
		}

		public int N
		{
			get { return rows; }
		}

		public override void L(PX output)
		{
			output.UD(requestName);
			output.UD(wantReply);

			// Only whichever of argument and exitStatus is set gets written.
			if (argument != null) {
				output.UD(argument);
			}
			if (exitStatus.HasValue) {
				output.UD(exitStatus.Value);
			}
		}
	}

	/// <summary>
	/// Channel window adjust: the number of bytes added to the peer's window.
	/// </summary>
	internal class TIM : HIM
	{
		readonly uint bytesToAdd;

		public TIM(uint bytesToAdd)
			: base(YDM.PD)
		{
			this.bytesToAdd = bytesToAdd;
		}

		public override void L(PX output)
		{
			output.UD(bytesToAdd);
		}
	}
}
