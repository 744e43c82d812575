/*
 * Message and payload types for channels, global requests, key exchange, disconnect and other
 * transport messages. Most follow one pattern: one constructor reads the fields from a PX in wire
 * order and wraps any failure in an AFM, another takes the values directly, and DA (Write for
 * ChannelPayload subclasses) writes them in the same order. Several classes share a YDM type, such
 * as YDM.L for DhInitPacket, EcdhInitPacket, GssapiKexInitPacket and the short
 * DhGroupRequestPacket, so the type alone does not tell them apart. Byte fields are read with CD
 * then AD and written with GD or KD depending on the field.
 */
using System;
using System.Linq;
using Rebex.IO;
using Rebex.Net.Protocols.Ssh.Packets;

namespace Rebex.Net.Protocols.Ssh.Packets
{
	/// <summary>
	/// Base of the channel payloads: it keeps only the YDM type given at construction, and each
	/// subclass writes its own fields in Write.
	/// </summary>
	internal abstract class ChannelPayload
	{
		readonly YDM packetType;
		public abstract void Write(PX output);

        public ChannelPayload(YDM type)
		{
			packetType = type;
		}
        
        public YDM PacketType {
            get { return packetType; }
        }
    }


	internal class ChannelRequestPayload : ChannelPayload
	{
		string      requestName;
		bool           wantReply;
        int? exitStatus;
		string         argument;
		int         columns;
		int            rows;

		public ChannelRequestPayload(PX input)
			: base(YDM.FF)
		{
			try {
				this.requestName        = input.ZD();
				this.wantReply          = (input.FD() != 0);

				// Only known request names read further fields; for any other name the rest of the
				// input is left unread, argument and exitStatus stay null and columns and rows
				// stay 0.
				switch (this.requestName) {
				// pty-req
				case "pty-req":
					// The first string is kept as argument, then columns and rows; any pty-req
					// fields after rows are not read.
					argument = input.ZD();
					columns = input.CD();
					rows = input.CD();
					break;
				// exit-status (the client reads the exit code of its command)
				case "exit-status":
					exitStatus = input.CD();
					break;
				// exec, subsystem
				case "exec":
				case "subsystem":
					argument = input.ZD();
					break;
				// window-change
				case "window-change":
					columns = input.CD();
					rows = input.CD();
					// The pixel sizes are read only to move past them; they are not stored.
					int width = input.CD();		// width in pixels
					int height = input.CD();		// height in pixels
					break;
				}
			}
			catch (Exception e) {
				throw new AFM(false, ODM.D, "Error while parsing packet.", e);
			}
		}



		/// <summary>
		/// Constructor for 'exec' or 'subsystem'
        /// (both types use the same constructor).
		/// </summary>
		public ChannelRequestPayload (string aRequestName, string aSubsystemName) : base (YDM.FF)
		{
			requestName = aRequestName;
			argument = aSubsystemName;
			// Requests built here always ask for a reply; the integer constructor below never
			// does.
			wantReply = true;
		}

        /// <summary>
        /// Constructor for requests carrying an integer value
        /// </summary>
        public ChannelRequestPayload(string aRequestName, int aExitStatus)
            : base(YDM.FF)
        {
            // Built for requests that carry an integer: wantReply is false and argument stays
            // null, so Write sends the name, false and the integer.
            requestName = aRequestName;
            wantReply = false;
            exitStatus = aExitStatus;
        }


		public string RequestName
		{
			get
			{
				return this.requestName;
			}
		}

		public string Argument
		{
			get { return argument; }
		}

		public int? ExitStatus
		{
			get { return exitStatus; }
		}

		public bool WantReply
		{
			get { return wantReply; }
		}

		public int Columns
		{
			get { return columns; }
		}

		public int Rows
		{
			get { return rows; }
		}


        /// <summary>
        /// After the name and flag, only argument and then exitStatus are written, each when set;
        /// columns and rows are not part of the output.
        /// </summary>
        public override void Write(PX output)
        {
            output.UD(this.requestName);         // request name 
            output.UD(wantReply);             // want reply

            if (argument != null) {
                output.UD(argument);
            }
            if (exitStatus.HasValue) {
                output.UD(exitStatus.Value);
            }
        }
	}
        
    
    /// <summary>
    /// Carries a single uint, which Write sends with no other fields.
    /// </summary>
    internal class ExitCodePayload : ChannelPayload
    {
        readonly uint exitCode;

        public ExitCodePayload(uint aExitCode)
            :
            base(YDM.PD)
        {
            this.exitCode = aExitCode;
        }

        public override void Write(PX output)
        {
            output.UD(exitCode);
        }
    }

	/// <summary>
	/// Has only a parsing constructor; WantReply is the only field exposed.
	/// </summary>
	internal class GlobalRequestPacket : KEA
	{
		string requestName;
		bool          wantReply;
		byte[]        data;

		public GlobalRequestPacket(PX input) : base(YDM.CD)
		{
			try {
				requestName = input.ZD();
				wantReply = (input.FD() != 0);
				// data takes the C - T bytes that follow the flag, so the request-specific fields
				// are kept as raw bytes without being parsed; DA passes them back after the flag.
				data = input.AD(input.C - input.T);
			}
			catch(Exception e) {
				throw new AFM(false, ODM.D, "Error while parsing packet.", e);
			}
		}


		protected override void DA(PX output)
		{
			output.UD(requestName);
			output.UD(wantReply);
			output.XD(data, 0, data.Length);
		}
        
        public bool WantReply {
            get { return wantReply; }
        }
	}

	/// <summary>
	/// Has no fields: DA writes nothing after the type.
	/// </summary>
	internal class RequestFailurePacket : KEA
	{
        public RequestFailurePacket()
			: base(YDM.WD)
		{
		}

		protected override void DA(PX output)
		{
		}
	}

	internal class ChannelOpenPacket : KEA
	{
		string channelType;
		int       senderChannel;
		uint         initialWindowSize;
		uint        maximumPacketSize;
		string           hostToConnect;
        int                   portToConnect;

        public ChannelOpenPacket(PX input)
			: base(YDM.JD)
		{
			try {
				channelType  = input.ZD();
				senderChannel  = input.CD();
				initialWindowSize  = input.TD();
				maximumPacketSize  = input.TD();

                // Host and port are read only for direct-tcpip; anything after them is left
                // unread, and other channel types leave hostToConnect null.
                if (channelType == "direct-tcpip") {
    				hostToConnect = input.ZD();
    				portToConnect = input.CD();
                }
			}
			catch(Exception e) {
				throw new AFM(false, ODM.D, "Error while parsing packet.", e);
			}
		}

		public ChannelOpenPacket(string aChannelType, int aChannelNumber, uint aWindowSize)
			: base(YDM.JD)
		{
			channelType  = aChannelType;
			senderChannel  = aChannelNumber;
			initialWindowSize  = aWindowSize;
			// The building constructors always send 65536 as the maximum packet size; only a
			// parsed packet takes it from the peer.
			maximumPacketSize  = 65536;
		}
		/// <summary>
		/// A "direct-tcpip" request of the client side: the server connects to the given host and port.
		/// </summary>
		public ChannelOpenPacket(string aChannelType, int aChannelNumber, uint aWindowSize, string aHostToConnect, int aPortToConnect)
			: this(aChannelType, aChannelNumber, aWindowSize)
		{
			hostToConnect = aHostToConnect;
			portToConnect = aPortToConnect;
		}

        public string HostToConnect {
            get { return hostToConnect; }
        }
        public int PortToConnect {
            get { return portToConnect; }
        }

		protected override void DA(PX output)
		{
			output.UD(channelType);
			output.UD(senderChannel);
			output.UD(initialWindowSize);
			output.UD(maximumPacketSize);
			if (hostToConnect != null) {
				// host and port to connect, then the originator's address and port
				output.UD(hostToConnect);
				output.UD(portToConnect);
				output.UD("127.0.0.1");
				output.UD(0);
			}
		}
        
        public string ChannelType {
            get { return channelType; }
        }
        
        public int SenderChannel {
            get { return senderChannel; }
        }
        
        public uint InitialWindowSize {
            get { return initialWindowSize; }
        }
        
        public uint MaximumPacketSize {
            get { return maximumPacketSize; }
        }
	}

	/// <summary>
	/// Field order is the same in both directions: recipient, sender, window size, maximum packet
	/// size.
	/// </summary>
	internal class ChannelOpenConfirmationPacket : KEA
	{
		int recipientChannel;
		int       senderChannel;
		uint         initialWindowSize;
		uint        maximumPacketSize;

		public ChannelOpenConfirmationPacket(PX input) : base(YDM.QD)
		{
			try {
				recipientChannel  = input.CD();
				senderChannel  = input.CD();
				initialWindowSize  = input.TD();
				maximumPacketSize  = input.TD();
			}
			catch(Exception e) {
				throw new AFM(false, ODM.D, "Error while parsing packet.", e);
			}
		}

		public ChannelOpenConfirmationPacket(int aRecipientChannelNumber, int aSenderChannelNumber, uint aWindowSize) : base(YDM.QD)
		{
			recipientChannel  = aRecipientChannelNumber;
			senderChannel  = aSenderChannelNumber;
			initialWindowSize  = aWindowSize;
			// As in ChannelOpenPacket, the building constructor fixes the maximum packet size at
			// 65536.
			maximumPacketSize  = 65536;
		}

		protected override void DA(PX output)
		{
			output.UD(recipientChannel);
			output.UD(senderChannel);
			output.UD(initialWindowSize);
			output.UD(maximumPacketSize);
		}
        
        public int RecipientChannel {
            get { return recipientChannel; }
        }
        
        public int SenderChannel {
            get { return senderChannel; }
        }
        
        public uint InitialWindowSize {
            get { return initialWindowSize; }
        }
        
        public uint MaximumPacketSize {
            get { return maximumPacketSize; }
        }
	}

	internal class ChannelOpenFailurePacket : KEA
	{
		int recipientChannel;
		PIM     reasonCode;
		string               description;

		public ChannelOpenFailurePacket(PX input)
			: base(YDM.ND)
		{
			try {
				recipientChannel  = input.CD();
				// The int is cast to PIM unchecked, so a value that no PIM member names is kept
				// and shown by number in ToString.
				reasonCode  = (PIM)input.CD();
				description  = input.ZD();
				// The trailing string is read and discarded; DA writes an empty one in its place.
				string ignore = input.ZD();
			}
			catch(Exception e) {
				throw new AFM(false, ODM.D, "Error while parsing packet.", e);
			}
		}

		/// <summary>
		/// Constructor
		/// </summary>
		public ChannelOpenFailurePacket(int aRecipientChannelNumber, PIM aStatusCode, string aMessage)
			: base(YDM.ND)
		{
			recipientChannel  = aRecipientChannelNumber;
			reasonCode  = aStatusCode;
			description  = aMessage;
		}

		protected override void DA(PX output)
		{
			output.UD(recipientChannel);
			output.UD((int)reasonCode);
			output.UD(description);
			var ignore = "";
			output.UD(ignore);
		}
        
        public int RecipientChannel {
            get { return recipientChannel; }
        }

        public PIM ReasonCode {
            get { return reasonCode; }
        }
        
        public string Description {
            get { return description; }
        }

		public override string ToString()
		{
			var result = "Unable to open channel.";

			switch (reasonCode) {
			    case PIM.I:
				    result += " Administratively prohibited.";
				    break;
			    case PIM.D:
				    result += " Connect failed.";
				    break;
			    case PIM.M:
				    result += " Resource shortage.";
				    break;
			    case PIM.A:
				    result += " Unknown channel type.";
				    break;
			    default:
				    result += " Error code " + reasonCode + ".";
				    break;
			}
			// Example: reason PIM.D with description host unreachable gives "Unable to open
			// channel. Connect failed. host unreachable."; a description of 64 characters or more
			// is left out entirely.
			if(description.Length < 64) {
				result += " " + description;
				if(!result.EndsWith(".")) {
					result += ".";
				}
			}

			return result;
		}
	}


	/// 
	/// algorithm negotiation
	/// 

	internal abstract class DhInitPacketBase : KEA
	{
		byte[] publicValue;

		public DhInitPacketBase(PX input, YDM aNegMessageType)
			: base(aNegMessageType)
		{
			// ReadFields is virtual, so an override such as GssapiKexInitPacket's runs from here,
			// before the subclass's own constructor body; it must not rely on anything that body
			// sets.
			ReadFields(input);
		}

		public DhInitPacketBase(byte[] aPublicValue, YDM aNegMessageType)
			: base(aNegMessageType)
		{
			this.publicValue = aPublicValue;
		}

		protected override void DA(PX output)
		{
			// Public values, primes and generators are written with KD, while host keys,
			// signatures, tokens and the ECDH public key use GD; parsing reads all of them with CD
			// and AD alike.
			output.KD(publicValue);
		}

        protected virtual void ReadFields(PX input)
		{
			try {
				// Failures are wrapped here too, so an override that calls this after its own
				// reads reports either failure the same way.
				publicValue = input.AD(input.CD());
			}
			catch (Exception e) {
				throw new AFM(false, ODM.D, "Error while parsing packet.", e);
			}
		}
        
        public byte[] PublicValue {
            get { return publicValue; }
        }
	}


	/// <summary>
	/// Fixes the message type at YDM.L; everything else comes from DhInitPacketBase.
	/// </summary>
	internal class DhInitPacket : DhInitPacketBase
	{
		public DhInitPacket(PX input)
            : base(input, YDM.L)
		{
		}

		public DhInitPacket(byte[] aPublicValue)
            : base(aPublicValue, YDM.L)
		{
		}
	}

    internal abstract class DhReplyPacketBase : KEA
	{
		byte[] hostKey;
		byte[] publicValue;
		byte[] signature;

		/// <summary>
		/// Constructor (used when parsing)
		/// </summary>
		public DhReplyPacketBase(PX input, YDM aNegMessageType)
			: base(aNegMessageType)
		{
			try {
                // The three blobs are read in the order DA writes them, each length taken from CD.
                hostKey = input.AD(input.CD());
                publicValue = input.AD(input.CD());
                signature = input.AD(input.CD());
			}
			catch (Exception e) {
				throw new AFM(false, ODM.D, "Error while parsing packet.", e);
			}
		}

		/// <summary>
		/// Constructor (used when generating response)
		/// </summary>
		public DhReplyPacketBase(byte[] aHostKey, byte[] aPublicValue, byte[] aSignature, YDM aNegMessageType)
			: base(aNegMessageType)
		{
            hostKey = aHostKey;
            publicValue = aPublicValue;
            signature = aSignature;
        }

        protected override void DA(PX output)
		{
            output.GD(hostKey);
            // Only the public value goes through KD; the host key and signature are written with
            // GD, in the order the parsing constructor reads them.
            output.KD(publicValue);
            output.GD(signature);
        }
        
        public byte[] HostKey {
            get { return hostKey; }
        }
        
        public byte[] PublicValue {
            get { return publicValue; }
        }
        
        public byte[] Signature {
            get { return signature; }
        }
	}


	/// <summary>
	/// Fixes the message type at YDM.O for DhReplyPacketBase.
	/// </summary>
	internal class DhReplyPacket : DhReplyPacketBase
	{
		public DhReplyPacket(PX input)
            : base(input, YDM.O)
		{
		}

		public DhReplyPacket(byte[] aHostKey, byte[] aPublicValue, byte[] aSignature)
            : base(aHostKey, aPublicValue, aSignature, YDM.O)
		{
		}
	}

	internal class EcdhInitPacket : KEA
	{
        byte[] publicKey;

		public EcdhInitPacket(PX input) : base(YDM.L)
		{
			try {
                publicKey = input.AD(input.CD());
			}
			catch (Exception e) {
				throw new AFM(false, ODM.D, "Error while parsing packet.", e);
			}
		}

		public EcdhInitPacket(byte[] aPublicKey) : base(YDM.L)
		{
            publicKey = aPublicKey;
		}

		protected override void DA(PX output)
		{
			// Unlike DhInitPacketBase, the public key is written with GD.
			output.GD(publicKey);
		}

		public byte[] GetPublicKey()
		{
            return publicKey;
		}
	}

	/// <summary>
	/// Shares YDM.O with DhReplyPacket and GssapiContinuePacket and has the same field order as
	/// DhReplyPacketBase, but writes the public key with GD instead of KD.
	/// </summary>
	internal class EcdhReplyPacket : KEA
	{
		byte[] hostKey;
		byte[] publicKey;
		byte[] signature;

		public EcdhReplyPacket(PX input) : base(YDM.O)
		{
			try {
				hostKey = input.AD(input.CD());
				publicKey = input.AD(input.CD());
                signature = input.AD(input.CD());
			}
			catch (Exception e) {
				throw new AFM(false, ODM.D, "Error while parsing packet.", e);
			}
		}


		public EcdhReplyPacket(byte[] aHostKey, byte[] aPublicKey, byte[] aSignature) : base(YDM.O)
		{
			hostKey = aHostKey;
			publicKey = aPublicKey;
            signature = aSignature;
		}

		protected override void DA(PX output)
		{
			output.GD(hostKey);
			output.GD(publicKey);
            output.GD(signature);
		}


		public byte[] GetPublicKey()
		{
			return publicKey;
		}

		public byte[] GetSignature()
		{
			return signature;
		}

		public byte[] GetHostKey()
		{
			return hostKey;
		}
	}


	internal class DhGroupRequestPacket : KEA
	{
		readonly int minimum;
		readonly int               preferred;
		readonly int          maximum;

		/// <summary>
		/// The argument becomes preferred; minimum is at most 512 and maximum at least 2048.
		/// Examples: 1024 gives 512, 1024, 2048; 4096 gives 512, 4096, 4096; 256 gives 256, 256,
		/// 2048. Built with YDM.L, so DA writes only preferred.
		/// </summary>
		public DhGroupRequestPacket(int aMaximumPacketSize)
			: base(YDM.L)
		{
			this.preferred   = aMaximumPacketSize;
			this.minimum    = Math.Min(512, this.preferred);
			this.maximum    = Math.Max(2048, this.preferred);
		}

		public DhGroupRequestPacket(PX input, YDM messageType)
			: base(messageType)
		{
			try {
				// MA is the message type given to the constructor, which chooses between the short
				// and the three-field form.
				if (MA != YDM.L) {
					this.minimum    = input.CD();	// minimum
					this.preferred    = input.CD();	// preferred
					this.maximum    = input.CD();	// maximum
				}
				else {
					// The short form derives minimum and maximum exactly as the int constructor
					// does.
					this.preferred    = input.CD();	// preferred
					this.minimum    = Math.Min(512, this.preferred);	// minimum
					this.maximum    = Math.Max(2048, this.preferred);	// maximum
				}
			}
			catch(Exception e) {
				throw new AFM(false, ODM.D, "Error while parsing packet.", e);
			}
		}


		protected override void DA(PX output)
		{
			// Mirrors the parsing constructor: the YDM.L form carries only preferred, any other
			// type carries minimum, preferred and maximum in that order.
			if(MA != YDM.L) {
				output.UD(minimum);
			}
			output.UD(preferred);
			if(MA != YDM.L) {
				output.UD(maximum);
			}
		}

        /// <summary>
        /// True for every packet built by the int constructor, and for parsed ones given YDM.L.
        /// </summary>
        public bool IsOldRequest {
            get { return MA == YDM.L; }
        }
        
		public int Minimum
		{
			get { return minimum; }
		}
        
		public int Maximum
		{
			get { return maximum; }
		}
        
		public int Preferred
		{
			get { return preferred; }
		}
	}

	internal class DhGroupPacket : KEA
	{
        readonly byte[] prime;
        readonly byte[] generator;

		/// <summary>
		/// The message type is supplied by the caller rather than fixed, unlike most classes here.
		/// </summary>
		public DhGroupPacket(byte[] prime, byte[] generator, YDM messageType) : base(messageType)
		{
            this.prime = prime;
            this.generator = generator;
		}

		public DhGroupPacket(PX input, YDM messageType) : base(messageType)
		{
			try {
                prime = input.AD(input.CD());
                generator = input.AD(input.CD());
			}
			catch (Exception e) {
				throw new AFM(false, ODM.D, "Error while parsing packet.", e);
			}
		}

		protected override void DA(PX output)
		{
			output.KD(prime);
			output.KD(generator);
		}
        
        public byte[] Prime {
            get { return prime; }
        }
        
        public byte[] Generator {
            get { return generator; }
        }
	}

	/// <summary>
	/// YDM.J is shared with GssapiCompletePacket, and DhGroupReplyPacket's YDM.Q with
	/// GssapiHostKeyPacket.
	/// </summary>
	internal class DhGroupInitPacket : DhInitPacketBase
	{
		public DhGroupInitPacket(PX input)
            : base(input, YDM.J)
		{
		}

		public DhGroupInitPacket(byte[] aPublicValue)
            : base(aPublicValue, YDM.J)
		{
		}
	}

	internal class DhGroupReplyPacket : DhReplyPacketBase
	{
		public DhGroupReplyPacket(PX input)
            : base(input, YDM.Q)
		{
		}

		public DhGroupReplyPacket(byte[] aHostKey, byte[] aPublicValue, byte[] aSignature)
            : base(aHostKey, aPublicValue, aSignature, YDM.Q)
		{
		}
	}

	internal class GssapiKexInitPacket : DhInitPacketBase
	{
		byte[] token;

		/// <summary>
		/// Only a parsing constructor exists; the base constructor calls the ReadFields override,
		/// which fills token before the base reads the public value.
		/// </summary>
		public GssapiKexInitPacket(PX input)
            : base(input, YDM.L)
        {
        }

		protected override void DA(PX output)
		{
			// The token comes before the public value, the same order ReadFields uses.
			output.GD(this.token);
			base.DA(output);
		}

		protected override void ReadFields(PX input)
		{
			try {
				this.token = input.AD(input.CD());
			}
			catch (Exception e) {
				throw new AFM(false, ODM.D, "Error while parsing packet.", e);
			}
			// Called last so the base reads the public value after the token; calling it first
			// would swap the two fields.
			base.ReadFields(input);
		}


		public byte[] Token
		{
			get { return this.token; }
		}
	}

	/// <summary>
	/// A token-only message sharing YDM.O with the reply packets; the token is written with GD.
	/// </summary>
	internal class GssapiContinuePacket : KEA
	{
		readonly byte[] token;

		public GssapiContinuePacket(byte[] aToken) : base(YDM.O)
		{
			this.token = aToken;
		}


		public GssapiContinuePacket(PX input) : base(YDM.O)
		{
			try {
                this.token = input.AD(input.CD());
			}
			catch (Exception e) {
				throw new AFM(false, ODM.D, "Error while parsing packet.", e);
			}
		}

		protected override void DA(PX output)
		{
			output.GD(this.token);
		}

		public byte[] Token
		{
			get { return this.token; }
		}
	}

	/// <summary>
	/// Has only a building constructor.
	/// </summary>
	internal class GssapiCompletePacket : KEA
	{
        byte[] publicValue;
        byte[] mic;
		byte[] token;

		public GssapiCompletePacket(byte[] aPublicValue, byte[] aMic, byte[] aToken) : base(YDM.J)
		{
			publicValue = aPublicValue;
            mic = aMic;
			token = aToken;
		}

		protected override void DA(PX output)
		{
			output.KD(publicValue);
            output.GD(mic);
			// The token is optional: a true flag followed by the token, or a false flag alone when
			// token is null.
			if (token != null) {
				output.UD(true);
				output.GD(token);
			} else {
				output.UD(false);
			}
		}
        
        public byte[] PublicValue {
            get { return publicValue; }
        }
        
        public byte[] Mic {
            get { return mic; }
        }
        
        public byte[] Token {
            get { return token; }
        }
	}

	internal class GssapiErrorPacket : KEA
	{
		int     majorStatus;
		int     minorStatus;
		string            message;

		public GssapiErrorPacket(PX input)
			: base(YDM.N)
		{
			try {
				majorStatus          = input.CD();
				minorStatus          = input.CD();
				message          = input.ZD();
                // The trailing string is read and discarded; DA writes an empty one in its place.
                string ignore = input.ZD();
			}
			catch(Exception e) {
				throw new AFM(false, ODM.D, "Error while parsing packet.", e);
			}
		}

		/// <summary>
		/// Constructor
		/// </summary>
		public GssapiErrorPacket(
			int aMajorStatus,
			int aMinorStatus,
			string aMessage)
			: base(YDM.N)
		{
			majorStatus  = aMajorStatus;
			minorStatus  = aMinorStatus;
			message  = aMessage;
		}

		protected override void DA(PX output)
		{
			output.UD(majorStatus);
			output.UD(minorStatus);
			output.UD(message);
			var ignore = "";
			output.UD(ignore);
		}


        public int MajorStatus
		{
			get { return majorStatus; }
		}
        public int MinorStatus
		{
			get { return minorStatus; }
		}
        public string Message
		{
			get { return message; }
		}

		public override string ToString()
		{
			// Trailing spaces and dots are trimmed first: message "Failure. " with statuses 1 and
			// 2 gives "Failure(1.2).".
			return message.TrimEnd(' ', '.') + "(" + majorStatus + "." + minorStatus + ").";
		}
	}

	internal class GssapiHostKeyPacket : KEA
	{
        byte[] hostKey;

        public GssapiHostKeyPacket(PX input)
			: base(YDM.Q)
		{
			try {
                hostKey = input.AD(input.CD());
			}
			catch(Exception e) {
				throw new AFM(false, ODM.D, "Error while parsing packet.", e);
			}
		}

        public GssapiHostKeyPacket(byte[] aHostKey)
			: base(YDM.Q)
		{
            hostKey = aHostKey;
		}

		protected override void DA(PX output)
		{
            output.GD(hostKey);
		}
        
        public byte[] HostKey {
            get { return hostKey; }
        }
	}

	/// <summary>
	/// Disconnect Message
	/// </summary>
	internal class DisconnectPacket : KEA
	{
		readonly int               reasonCode;
		readonly string                 description;
        readonly string                 language;

		public DisconnectPacket(PX input) : base(YDM.I)
		{
			try {
				reasonCode                  = input.CD();
				// Only an NX thrown while reading the two strings is caught here; both then fall
				// back to "Disconnecting" and an empty language, even if the description had been
				// read. Any other exception goes to the outer catch.
				try {
                    description  = input.ZD();
                    language  = input.ZD();
				}
				catch (NX) {
                    description  = "Disconnecting";
                    language  = "";
				}
			}
			catch(Exception e) {
				throw new AFM(false, ODM.D, "Error while parsing packet.", e);
			}
		}

		public DisconnectPacket(ODM reason, string description) : base(YDM.I)
		{
			// The ODM value is written as its integer code.
			reasonCode                  = (int)reason;
			this.description  = description;
            language  = "";
		}

		protected override void DA(PX output)
		{
			output.UD(reasonCode);
			output.UD(description);
            output.UD(language);
		}
        public int ReasonCode {
            get { return reasonCode; }
        }

        public string Description {
            get { return description; }
        }

        public override bool FA
        {
            get { return false; }
        }
	}

	internal class IgnorePacket : KEA
	{
        readonly byte[] data;

		public IgnorePacket(PX input) : base(YDM.D)
		{
			try {
                this.data = input.AD(input.CD());
			}
			catch(Exception e) {
				throw new AFM(false, ODM.D, "Error while parsing packet.", e);
			}
		}

        public IgnorePacket(byte[] aMessage) : base(YDM.D)
		{
            this.data = aMessage;
		}

        public IgnorePacket(string aMessage) : base(YDM.D)
        {
            // A string message is stored as UTF-8 bytes and written like any other data.
            this.data = System.Text.Encoding.UTF8.GetBytes(aMessage);
        }

		protected override void DA(PX output)
		{
            // Null data is written as UD(0) instead of through GD.
            if (data != null) {
                output.GD(data);
            }
            else {
                output.UD(0);
            }
		}
	}

	internal class UnimplementedPacket : KEA
	{
		readonly uint   sequenceNumber;

		public UnimplementedPacket(PX input) : base(YDM.A)
		{
			try {
				// The sequence number is read as unsigned with TD and written back with the uint
				// overload of UD.
				sequenceNumber  = input.TD();
			}
			catch(Exception e) {
				throw new AFM(false, ODM.D, "Error while parsing packet.", e);
			}
		}


		public UnimplementedPacket(uint aSequence) : base(YDM.A)
		{
			sequenceNumber  = aSequence;
		}

		protected override void DA(PX output)
		{
			output.UD(sequenceNumber);
		}
        
        public uint SequenceNumber {
            get { return sequenceNumber; }
        }
	}

	/// <summary>
	/// Fields are read and written in the same order: display flag, message, language.
	/// </summary>
	internal class DebugPacket : KEA
	{
		readonly bool alwaysDisplay;
		readonly string   message;
		readonly string                    language;

		public DebugPacket(PX input) : base(YDM.M)
		{
			try {
				alwaysDisplay = (input.FD() != 0);
				message = input.ZD();
				language = input.ZD();
			}
			catch(Exception e) {
				throw new AFM(false, ODM.D, "Error while parsing packet.", e);
			}
		}


		public DebugPacket(bool aAlwaysDisplay, string aMessage) : base(YDM.M)
		{
			alwaysDisplay = aAlwaysDisplay;
			message              = aMessage;
			// Built packets always carry an empty language; parsed ones keep what was read.
			language            = "";
		}

		protected override void DA(PX output)
		{
			output.UD(alwaysDisplay);
			output.UD(message);
			output.UD(language);
		}
	}


	/// <summary>
	/// Carries one service name string in both directions.
	/// </summary>
	internal class ServiceRequestPacket : KEA
	{
		readonly string serviceName;

		public ServiceRequestPacket(PX input) : base(YDM.V)
		{
			try {
				serviceName      = input.ZD();
			}
			catch(Exception e) {
				throw new AFM(false, ODM.D, "Error while parsing packet.", e);
			}
		}

		public ServiceRequestPacket(string aServiceName) : base(YDM.V)
		{
			serviceName = aServiceName;
		}


		protected override void DA(PX output)
		{
			output.UD(serviceName);
		}
        
        public string ServiceName {
            get { return serviceName; }
        }
	}
}
