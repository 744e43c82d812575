/*
 * Defines connection-layer SSH messages: channel requests, window adjustments, channel data,
 * global requests and their replies, and the channel open, confirmation and failure exchange. As
 * with the authentication packets, each class has a constructor that parses an incoming body from
 * an SshDataReader and constructors that set fields for an outgoing packet, which WritePacketData
 * serializes in a fixed order. Parse failures in every reader constructor are rethrown as a
 * protocol-error SshException. RawDataPacket supplies the opaque-payload handling that
 * ChannelDataPacket builds on, and ChannelOpenFailurePacket also turns its reason code into
 * readable text.
 */
using System;
using System.Net;
using System.Diagnostics.CodeAnalysis;
using System.Net.NetworkInformation;
using System.Security.Cryptography;
using Rebex.Net.Protocols.Ssh.Packets;
using Rebex.Net.Protocols.Ssh.Utils;

namespace Rebex.Net.Protocols.Ssh.Packets
{
    ////Client --> Server
    internal class ChannelRequestPacket : ChannelPacket
	{
		private string requestType;
		private bool wantReply;
		private int? number;
		private string value;
		private int width;
		private int height;

		/// <summary>
		/// Writes type and reply flag, then the string value if non-null and the integer number if
		/// set; which of the two is present depends on the constructor used.
		/// </summary>
		public override void WritePacketData(SshDataWriter writer)
		{
			writer.Write(requestType);
			writer.Write(wantReply);

			if (value != null)
				writer.Write(value);

			if (number.HasValue)
				writer.Write(number.Value);
		}

		public ChannelRequestPacket(SshDataReader reader)
			: base(SSH_PACKET.CHANNEL_REQUEST)
		{
			try
			{
				this.requestType = reader.ReadString();
				this.wantReply = reader.ReadBoolean();
				// Only the listed request types have arguments parsed; any other type, such as
				// shell, keeps just its name and reply flag.
				switch (requestType)
				{
					case "exec":
					case "subsystem":
						this.value = reader.ReadString();
						break;

					// For pty-req the first string is stored in value, followed by width and
					// height; the remainder of the request body is left unread.
					case "pty-req":
						this.value = reader.ReadString();
						this.width = reader.ReadInt32();
						this.height = reader.ReadInt32();
						break;

					// window-change carries four integers: the first two are kept as width and
					// height and the last two are read and discarded.
					case "window-change":
						this.width = reader.ReadInt32();
						this.height = reader.ReadInt32();
						reader.ReadInt32();
						reader.ReadInt32();
						break;
					default:
						break;
				}
			}
			catch (Exception ex)
			{
				throw new SshException(false, SSH_DISCONNECT_REASON.PROTOCOL_ERROR, "Error while parsing packet.", ex);
			}
		}

		/// <summary>
		/// used to create exec or subsystem request
		/// </summary>
		public ChannelRequestPacket(string name, string argument)
			: base(SSH_PACKET.CHANNEL_REQUEST)
		{
			// wantReply is forced true for this form, so the peer is asked to confirm the exec or
			// subsystem request.
			this.requestType = name;
			this.value = argument;
			this.wantReply = true;			
		}

		/// <summary>
		/// used to create a request with a numeric argument
		/// </summary>
		public ChannelRequestPacket(string name, int number)
			: base(SSH_PACKET.CHANNEL_REQUEST)
		{
			this.requestType = name;
			// This form asks for no reply and leaves value null, so WritePacketData emits only the
			// name, the false flag and the number.
			this.wantReply = false;
			this.number = number;			
		}

		/// <summary>
		/// request type (shell, exec, subsystem, ...)
		/// </summary>
		public string Request
		{
			get { return requestType; }
		}

		public bool WantReply
		{
			get { return wantReply; }
		}

		/// <summary>
		/// width in characters
		/// </summary>
		public int Width
		{
			get { return width; }
		}

		/// <summary>
		/// height in characters
		/// </summary>
		public int Height
		{
			get { return height; }
		}

		/// <summary>
		/// name of the service
		/// </summary>
		public string Value
		{
			get { return value; }
		}
	}

	#region Server --> Client
    ////Server --> Client
    internal class ChannelWindowAdjustPacket : ChannelPacket
	{
		/// <summary>
		/// Number of bytes added to the window; it is the whole body of the message.
		/// </summary>
		private readonly uint bytesToAdd;

		public override void WritePacketData(SshDataWriter writer)
		{
			writer.Write(bytesToAdd);
		}

		public ChannelWindowAdjustPacket(uint bytesToAdd)
			: base(SSH_PACKET.CHANNEL_WINDOW_ADJUST)
		{
			this.bytesToAdd = bytesToAdd;
		}
    }

    ////Server --> Client
    internal class ChannelDataPacket : RawDataPacket
	{
		public ChannelDataPacket(SshDataReader reader)
			: base(reader, SSH_PACKET.CHANNEL_DATA)
		{
		}

		public ChannelDataPacket(byte[] buffer)
			: base(buffer, SSH_PACKET.CHANNEL_DATA)
		{
		}
    }
	#endregion

    ////Client --> Server
    internal class GlobalRequestPacket : SshPacket
	{
		private string requestName;
		private bool wantReply;
		private byte[] requestData;

		/// <summary>
		/// requestData holds the unparsed remainder captured by ReadRemaining, and WriteRaw puts
		/// those bytes back after name and flag.
		/// </summary>
		protected override void WritePacketData(SshDataWriter writer)
		{
			writer.Write(requestName);
			writer.Write(wantReply);
			writer.WriteRaw(requestData);
		}

		public string RequestName
		{
			get { return requestName; }
		}

		public bool WantReply
		{
			get { return wantReply; }
		}

		/// <summary>
		/// Returns a fresh reader over the stored remainder on each call, so the request-specific
		/// fields can be parsed by the caller, and parsed again from the start if needed.
		/// </summary>
		public SshDataReader GetDataReader()
		{
			return new SshDataReader(requestData);
		}

		public GlobalRequestPacket(SshDataReader reader)
			: base(SSH_PACKET.GLOBAL_REQUEST)
		{
			try
			{
				this.requestName = reader.ReadString();
				this.wantReply = reader.ReadBoolean();
				this.requestData = reader.ReadRemaining();
			}
			catch (Exception ex)
			{
				throw new SshException(false, SSH_DISCONNECT_REASON.PROTOCOL_ERROR, "Error while parsing packet.", ex);
			}
		}
	}

    ////Server --> Client
    internal class RequestFailurePacket : SshPacket
	{
		protected override void WritePacketData(SshDataWriter writer)
		{
		}

		public RequestFailurePacket()
			: base(SSH_PACKET.REQUEST_FAILURE)
		{
		}
	}

    ////Server --> Client
    internal class RequestSuccessPacket : SshPacket
	{
		/// <summary>
		/// Set only by the port constructor; when null the success reply has an empty body.
		/// </summary>
		private int? port;

		public int? Port
		{
			get { return port; }
		}

		protected override void WritePacketData(SshDataWriter writer)
		{
			if (port.HasValue)
				writer.Write(port.Value);
		}

		public RequestSuccessPacket(int port)
			: base(SSH_PACKET.REQUEST_SUCCESS)
		{
			this.port = port;
		}

		public RequestSuccessPacket()
			: base(SSH_PACKET.REQUEST_SUCCESS)
		{
		}
	}

    ////Client <-> Server
    internal class ChannelOpenPacket : SshPacket
	{
		private string channelType;
		private int senderChannel;
		private uint initialWindowSize;
		private uint maximumPacketSize;
		private string address;
		private int port;
		private string originatorAddress;
		private int originatorPort;

		public string Address
		{
			get { return address; }
		}

		public int Port
		{
			get { return port; }
		}

		/// <summary>
		/// The four endpoint fields are appended only for forwarded-tcpip, while the reader
		/// constructor parses them only for direct-tcpip; other channel types carry just the common
		/// header.
		/// </summary>
		protected override void WritePacketData(SshDataWriter writer)
		{
			writer.Write(channelType);
			writer.Write(senderChannel);
			writer.Write(initialWindowSize);
			writer.Write(maximumPacketSize);

			if (channelType == "forwarded-tcpip")
			{
				writer.Write(address);
				writer.Write(port);
				writer.Write(originatorAddress);
				writer.Write(originatorPort);
			}
		}

		public ChannelOpenPacket(SshDataReader reader)
			: base(SSH_PACKET.CHANNEL_OPEN)
		{
			try
			{
				this.channelType = reader.ReadString();
				this.senderChannel = reader.ReadInt32();
				this.initialWindowSize = reader.ReadUInt32();
				this.maximumPacketSize = reader.ReadUInt32();

				if (channelType == "direct-tcpip")
				{
					this.address = reader.ReadString();
					this.port = reader.ReadInt32();
					this.originatorAddress = reader.ReadString();
					this.originatorPort = reader.ReadInt32();
				}
			}
			catch (Exception ex)
			{
				throw new SshException(false, SSH_DISCONNECT_REASON.PROTOCOL_ERROR, "Error while parsing packet.", ex);
			}
		}

		/// <summary>
		/// maximumPacketSize is fixed at 65536 for packets built here.
		/// </summary>
		public ChannelOpenPacket(string channelType, int senderChannel, uint initialWindowSize)
			: base(SSH_PACKET.CHANNEL_OPEN)
		{
			this.channelType = channelType;
			this.senderChannel = senderChannel;
			this.initialWindowSize = initialWindowSize;
			this.maximumPacketSize = 65536u;
		}

		/// <summary>
		/// Chains to the basic constructor, then stores the originator endpoint's address in text
		/// form and its port; these fields are written only when channelType is forwarded-tcpip.
		/// </summary>
		public ChannelOpenPacket(string channelType, int senderChannel, uint initialWindowSize, string address, int port, IPEndPoint originator)
			: this(channelType, senderChannel, initialWindowSize)
		{
			this.address = address;
			this.port = port;
			this.originatorAddress = originator.Address.ToString();
			this.originatorPort = originator.Port;
		}

		public string ChannelType
		{
			get { return channelType; }
		}

		public int SenderChannel
		{
			get { return senderChannel; }
		}

		public uint InitialWindowSize
		{
			get { return initialWindowSize; }
		}

		public uint MaximumPacketSize
		{
			get { return maximumPacketSize; }
		}
	}

    ////Client <-> Server
    internal class ChannelOpenConfirmationPacket : SshPacket
	{
		private int recipientChannel;
		private int senderChannel;
		private uint initialWindowSize;
		private uint maximumPacketSize;

		protected override void WritePacketData(SshDataWriter writer)
		{
			writer.Write(recipientChannel);
			writer.Write(senderChannel);
			writer.Write(initialWindowSize);
			writer.Write(maximumPacketSize);
		}

		public ChannelOpenConfirmationPacket(SshDataReader reader)
			: base(SSH_PACKET.CHANNEL_OPEN_CONFIRMATION)
		{
			try
			{
				this.recipientChannel = reader.ReadInt32();
				this.senderChannel = reader.ReadInt32();
				this.initialWindowSize = reader.ReadUInt32();
				this.maximumPacketSize = reader.ReadUInt32();
			}
			catch (Exception ex)
			{
				throw new SshException(false, SSH_DISCONNECT_REASON.PROTOCOL_ERROR, "Error while parsing packet.", ex);
			}
		}

		public ChannelOpenConfirmationPacket(int recipientChannel, int senderChannel, uint initialWindowSize)
			: base(SSH_PACKET.CHANNEL_OPEN_CONFIRMATION)
		{
			this.recipientChannel = recipientChannel;
			this.senderChannel = senderChannel;
			this.initialWindowSize = initialWindowSize;
			this.maximumPacketSize = 65536u;
		}

		public int RecipientChannel
		{
			get { return recipientChannel; }
		}

		public int SenderChannel
		{
			get { return senderChannel; }
		}

		public uint InitialWindowSize
		{
			get { return initialWindowSize; }
		}

		public uint MaximumPacketSize
		{
			get { return maximumPacketSize; }
		}
	}

    ////Client <-> Server
    internal class ChannelOpenFailurePacket : SshPacket
	{
		private int recipientChannel;
		private SSH_OPEN_RESULT reasonCode;
		private string description;

		/// <summary>
		/// Writes channel, reason code as an integer, description and an empty language tag; the
		/// reader constructor reads and discards that tag.
		/// </summary>
		protected override void WritePacketData(SshDataWriter writer)
		{
			writer.Write(recipientChannel);
			writer.Write((int)reasonCode);
			writer.Write(description);
			writer.Write("");
		}

		public ChannelOpenFailurePacket(SshDataReader reader)
			: base(SSH_PACKET.CHANNEL_OPEN_FAILURE)
		{
			try
			{
				this.recipientChannel = reader.ReadInt32();
				this.reasonCode = (SSH_OPEN_RESULT)reader.ReadInt32();
				this.description = reader.ReadString();
				reader.ReadString();
			}
			catch (Exception ex)
			{
				throw new SshException(false, SSH_DISCONNECT_REASON.PROTOCOL_ERROR, "Error while parsing packet.", ex);
			}
		}

		public ChannelOpenFailurePacket(int recipientChannel, SSH_OPEN_RESULT reasonCode, string description)
			: base(SSH_PACKET.CHANNEL_OPEN_FAILURE)
		{
			this.recipientChannel = recipientChannel;
			this.reasonCode = reasonCode;
			this.description = description;
		}

		public int RecipientChannel
		{
			get { return recipientChannel; }
		}

		public SSH_OPEN_RESULT ReasonCode
		{
			get { return reasonCode; }
		}

		public string Description
		{
			get { return description; }
		}

		public override string ToString()
		{
			return "Unable to open channel. " + GetReasonText();
		}

		/// <summary>
		/// Maps the four known reason codes to fixed sentences and any other value to "Error code"
		/// plus the enum's string form, then appends the description only if it is shorter than 64
		/// characters, adding a final period when missing. For example, CONNECT_FAILED with
		/// "Connection refused" gives "Connect failed. Connection refused."; a 64-character
		/// description is dropped.
		/// </summary>
		public string GetReasonText()
		{
			string text;
			switch (reasonCode)
			{
				case SSH_OPEN_RESULT.SSH_OPEN_ADMINISTRATIVELY_PROHIBITED:
					text = "Administratively prohibited.";
					break;
				case SSH_OPEN_RESULT.SSH_OPEN_CONNECT_FAILED:
					text = "Connect failed.";
					break;
				case SSH_OPEN_RESULT.SSH_OPEN_RESOURCE_SHORTAGE:
					text = "Resource shortage.";
					break;
				case SSH_OPEN_RESULT.SSH_OPEN_UNKNOWN_CHANNEL_TYPE:
					text = "Unknown channel type.";
					break;
				default:
					text = "Error code " + reasonCode.ToString() + ".";
					break;
			}

			if (description.Length < 64)
			{
				text = text + " " + description;
				if (!text.EndsWith("."))
					text += ".";
			}

			return text;
		}
	}

    /// <summary>
    /// Base for packets whose body is a single data field: the reader constructor fills it through
    /// ReadPacketData and WritePacketData writes it back with WriteData.
    /// </summary>
    internal abstract class RawDataPacket : SshPacket
	{
		private byte[] data;

		protected override void WritePacketData(SshDataWriter writer)
		{
			writer.WriteData(data);
		}

		/// <summary>
		/// Called from the base constructor, so an override runs before a derived class's
		/// constructor body and cannot depend on state set there.
		/// </summary>
		protected virtual void ReadPacketData(SshDataReader reader)
		{
			try
			{
				data = reader.ReadData();
			}
			catch (Exception ex)
			{
				throw new SshException(false, SSH_DISCONNECT_REASON.PROTOCOL_ERROR, "Error while parsing packet.", ex);
			}
		}

		public RawDataPacket(SshDataReader reader, SSH_PACKET packetType)
			: base(packetType)
		{
			ReadPacketData(reader);
		}

		public RawDataPacket(byte[] data, SSH_PACKET packetType)
			: base(packetType)
		{
			this.data = data;
		}

		public byte[] Data
		{
			get { return data; }
		}
	}
}
