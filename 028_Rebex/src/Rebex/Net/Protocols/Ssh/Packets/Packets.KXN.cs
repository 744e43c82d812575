using System;
using System.Linq;
using Rebex.IO;
using Rebex.Net.Protocols.Ssh.Packets;

namespace Rebex.Net.Protocols.Ssh.Packets
{
	/// <summary>
	/// Body of a channel message; the writer supplies its message type through PacketType.
	/// </summary>
	internal abstract class ChannelPayload
	{
		readonly CFN packetType;
		public abstract void Write(YM output);

        public ChannelPayload(CFN type)
		{
			packetType = type;
		}
        
        public CFN PacketType {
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

		public ChannelRequestPayload(YM input)
			: base(CFN.YZ)
		{
			try {
				this.requestName        = input.ZZ ();
				this.wantReply          = input.DE ();

				// Unknown request names keep only the name and the reply flag.
				switch (this.requestName) {
				// pty-req
				case "pty-req":
					argument = input.ZZ ();
					columns = (int)input.VE ();
					rows = (int)input.VE ();
					break;
				// exec, subsystem
				case "exec":
				case "subsystem":
					argument = input.ZZ ();
					break;
				// window-change
				case "window-change":
					columns = (int)input.VE ();
					rows = (int)input.VE ();
					// Pixel sizes are read to move past them and are not kept.
					int width = input.VE ();		// width in pixels
					int height = input.VE ();		// height in pixels
					break;
				}
			}
			catch (Exception e) {
				throw new HKN(false, TFN.M, "Error while parsing packet.", e);
			}
		}



		/// <summary>
		/// Constructor for 'exec' or 'subsystem'
        /// (both types use the same constructor).
		/// </summary>
		public ChannelRequestPayload (string aRequestName, string aSubsystemName) : base (CFN.YZ)
		{
			requestName = aRequestName;
			argument = aSubsystemName;
			wantReply = true;
		}

        /// <summary>
        /// Constructor for requests carrying an integer value
        /// </summary>
        public ChannelRequestPayload(string aRequestName, int aExitStatus)
            : base(CFN.YZ)
        {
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


        public override void Write(YM output)
        {
            output.SE(this.requestName);         // request name 
            output.SE(wantReply);             // want reply

            // Only whichever of argument and exitStatus is set gets written.
            if (argument != null) {
                output.SE(argument);
            }
            if (exitStatus.HasValue) {
                output.SE(exitStatus.Value);
            }
        }
	}
        
    
    internal class ExitCodePayload : ChannelPayload
    {
        readonly uint exitCode;

        public ExitCodePayload(uint aExitCode)
            :
            base(CFN.EZ)
        {
            this.exitCode = aExitCode;
        }

        public override void Write(YM output)
        {
            output.SE(exitCode);
        }
    }

	internal class GlobalRequestPacket : SHN
	{
		string requestName;
		bool          wantReply;
		byte[]        data;

		public GlobalRequestPacket(YM input) : base(CFN.TE)
		{
			try {
				requestName = input.ZZ();
				wantReply = input.DE();
				// Everything left after the flag is kept raw so it can be written back unchanged.
				data = input.HE();
			}
			catch(Exception e) {
				throw new HKN(false, TFN.M, "Error while parsing packet.", e);
			}
		}


		protected override void MG(YM output)
		{
			output.SE(requestName);
			output.SE(wantReply);
			output.QE(data);
		}
        
        public bool WantReply {
            get { return wantReply; }
        }
	}

	internal class RequestFailurePacket : SHN
	{
        public RequestFailurePacket()
			: base(CFN.RE)
		{
		}

		protected override void MG(YM output)
		{
		}
	}

	internal class ChannelOpenPacket : SHN
	{
		string channelType;
		int       senderChannel;
		uint         initialWindowSize;
		uint        maximumPacketSize;
		string           hostToConnect;
        int                   portToConnect;

        public ChannelOpenPacket(YM input)
			: base(CFN.JE)
		{
			try {
				channelType  = input.ZZ();
				senderChannel  = input.VE();
				initialWindowSize  = input.RE();
				maximumPacketSize  = input.RE();

                // Only this channel type carries a target host and port; writing never sends them
                // back.
                if (channelType == "direct-tcpip") {
    				hostToConnect = input.ZZ();
    				portToConnect = input.VE();
                }
			}
			catch(Exception e) {
				throw new HKN(false, TFN.M, "Error while parsing packet.", e);
			}
		}

		public ChannelOpenPacket(string aChannelType, int aChannelNumber, uint aWindowSize)
			: base(CFN.JE)
		{
			channelType  = aChannelType;
			senderChannel  = aChannelNumber;
			initialWindowSize  = aWindowSize;
			// The maximum packet size is fixed at 65536 for locally built requests.
			maximumPacketSize  = 65536;
		}
        public string HostToConnect {
            get { return hostToConnect; }
        }
        public int PortToConnect {
            get { return portToConnect; }
        }

		protected override void MG(YM output)
		{
			output.SE(channelType);
			output.SE(senderChannel);
			output.SE(initialWindowSize);
			output.SE(maximumPacketSize);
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

	internal class ChannelOpenConfirmationPacket : SHN
	{
		int recipientChannel;
		int       senderChannel;
		uint         initialWindowSize;
		uint        maximumPacketSize;

		public ChannelOpenConfirmationPacket(YM input) : base(CFN.BE)
		{
			try {
				recipientChannel  = input.VE();
				senderChannel  = input.VE();
				initialWindowSize  = input.RE();
				maximumPacketSize  = input.RE();
			}
			catch(Exception e) {
				throw new HKN(false, TFN.M, "Error while parsing packet.", e);
			}
		}

		public ChannelOpenConfirmationPacket(int aRecipientChannelNumber, int aSenderChannelNumber, uint aWindowSize) : base(CFN.BE)
		{
			recipientChannel  = aRecipientChannelNumber;
			senderChannel  = aSenderChannelNumber;
			initialWindowSize  = aWindowSize;
			maximumPacketSize  = 65536;
		}

		protected override void MG(YM output)
		{
			output.SE(recipientChannel);
			output.SE(senderChannel);
			output.SE(initialWindowSize);
			output.SE(maximumPacketSize);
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

	internal class ChannelOpenFailurePacket : SHN
	{
		int recipientChannel;
		GFN     reasonCode;
		string               description;

		public ChannelOpenFailurePacket(YM input)
			: base(CFN.PZ)
		{
			try {
				recipientChannel  = input.VE();
				reasonCode  = (GFN)input.VE();
				description  = input.ZZ();
				string ignore = input.ZZ();
			}
			catch(Exception e) {
				throw new HKN(false, TFN.M, "Error while parsing packet.", e);
			}
		}

		/// <summary>
		/// Constructor
		/// </summary>
		public ChannelOpenFailurePacket(int aRecipientChannelNumber, GFN aStatusCode, string aMessage)
			: base(CFN.PZ)
		{
			recipientChannel  = aRecipientChannelNumber;
			reasonCode  = aStatusCode;
			description  = aMessage;
		}

		protected override void MG(YM output)
		{
			output.SE(recipientChannel);
			output.SE((int)reasonCode);
			output.SE(description);
			var ignore = "";
			output.SE(ignore);
		}
        
        public int RecipientChannel {
            get { return recipientChannel; }
        }

        public GFN ReasonCode {
            get { return reasonCode; }
        }
        
        public string Description {
            get { return description; }
        }

		public override string ToString()
		{
			var result = "Unable to open channel.";

			switch (reasonCode) {
			    case GFN.N:
				    result += " Administratively prohibited.";
				    break;
			    case GFN.M:
				    result += " Connect failed.";
				    break;
			    case GFN.I:
				    result += " Resource shortage.";
				    break;
			    case GFN.U:
				    result += " Unknown channel type.";
				    break;
			    default:
				    result += " Error code " + reasonCode + ".";
				    break;
			}
			// Descriptions of 64 characters or more are left out of the text; a null description
			// throws here.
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

	internal abstract class DhInitPacketBase : SHN
	{
		byte[] publicValue;

		public DhInitPacketBase(YM input, CFN aNegMessageType)
			: base(aNegMessageType)
		{
			ReadFields(input);
		}

		public DhInitPacketBase(byte[] aPublicValue, CFN aNegMessageType)
			: base(aNegMessageType)
		{
			this.publicValue = aPublicValue;
		}

		protected override void MG(YM output)
		{
			output.OE(publicValue);
		}

        protected virtual void ReadFields(YM input)
		{
			try {
				publicValue = input.MZ();
			}
			catch (Exception e) {
				throw new HKN(false, TFN.M, "Error while parsing packet.", e);
			}
		}
        
        public byte[] PublicValue {
            get { return publicValue; }
        }
	}


	internal class DhInitPacket : DhInitPacketBase
	{
		public DhInitPacket(YM input)
            : base(input, CFN.C)
		{
		}

		public DhInitPacket(byte[] aPublicValue)
            : base(aPublicValue, CFN.C)
		{
		}
	}

    /// <summary>
    /// Shared layout of host key, public value and signature; subclasses only choose the message
    /// type.
    /// </summary>
    internal abstract class DhReplyPacketBase : SHN
	{
		byte[] hostKey;
		byte[] publicValue;
		byte[] signature;

		/// <summary>
		/// Constructor (used when parsing)
		/// </summary>
		public DhReplyPacketBase(YM input, CFN aNegMessageType)
			: base(aNegMessageType)
		{
			try {
                hostKey = input.PZ();
                publicValue = input.MZ();
                signature = input.PZ();
			}
			catch (Exception e) {
				throw new HKN(false, TFN.M, "Error while parsing packet.", e);
			}
		}

		/// <summary>
		/// Constructor (used when generating response)
		/// </summary>
		public DhReplyPacketBase(byte[] aHostKey, byte[] aPublicValue, byte[] aSignature, CFN aNegMessageType)
			: base(aNegMessageType)
		{
            hostKey = aHostKey;
            publicValue = aPublicValue;
            signature = aSignature;
        }

        protected override void MG(YM output)
		{
            output.LE(hostKey);
            output.OE(publicValue);
            output.LE(signature);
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


	internal class DhReplyPacket : DhReplyPacketBase
	{
		public DhReplyPacket(YM input)
            : base(input, CFN.J)
		{
		}

		public DhReplyPacket(byte[] aHostKey, byte[] aPublicValue, byte[] aSignature)
            : base(aHostKey, aPublicValue, aSignature, CFN.J)
		{
		}
	}

	internal class EcdhInitPacket : SHN
	{
        byte[] publicKey;

		public EcdhInitPacket(YM input) : base(CFN.C)
		{
			try {
                publicKey = input.PZ();
			}
			catch (Exception e) {
				throw new HKN(false, TFN.M, "Error while parsing packet.", e);
			}
		}

		public EcdhInitPacket(byte[] aPublicKey) : base(CFN.C)
		{
            publicKey = aPublicKey;
		}

		protected override void MG(YM output)
		{
			output.LE(publicKey);
		}

		public byte[] GetPublicKey()
		{
            return publicKey;
		}
	}

	internal class EcdhReplyPacket : SHN
	{
		byte[] hostKey;
		byte[] publicKey;
		byte[] signature;

		public EcdhReplyPacket(YM input) : base(CFN.J)
		{
			try {
				hostKey = input.PZ();
				publicKey = input.PZ();
                signature = input.PZ();
			}
			catch (Exception e) {
				throw new HKN(false, TFN.M, "Error while parsing packet.", e);
			}
		}


		public EcdhReplyPacket(byte[] aHostKey, byte[] aPublicKey, byte[] aSignature) : base(CFN.J)
		{
			hostKey = aHostKey;
			publicKey = aPublicKey;
            signature = aSignature;
		}

		protected override void MG(YM output)
		{
			output.LE(hostKey);
			output.LE(publicKey);
            output.LE(signature);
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


	/// <summary>
	/// The short form with the same type as C carries only the preferred size; min and max are
	/// derived.
	/// </summary>
	internal class DhGroupRequestPacket : SHN
	{
		readonly int minimum;
		readonly int               preferred;
		readonly int          maximum;

		public DhGroupRequestPacket(int aMaximumPacketSize)
			: base(CFN.C)
		{
			this.preferred   = aMaximumPacketSize;
			// Example: preferred 1024 gives min 512 and max 2048; preferred 4096 gives min 512 and
			// max 4096.
			this.minimum    = Math.Min(512, this.preferred);
			this.maximum    = Math.Max(2048, this.preferred);
		}

		public DhGroupRequestPacket(YM input, CFN messageType)
			: base(messageType)
		{
			try {
				// IG is the message type given to the constructor, which chooses between the short
				// and the three-field form.
				if (IG != CFN.C) {
					this.minimum    = input.VE();	// minimum
					this.preferred    = input.VE();	// preferred
					this.maximum    = input.VE();	// maximum
				}
				else {
					this.preferred    = input.VE();	// preferred
					this.minimum    = Math.Min(512, this.preferred);	// minimum
					this.maximum    = Math.Max(2048, this.preferred);	// maximum
				}
			}
			catch(Exception e) {
				throw new HKN(false, TFN.M, "Error while parsing packet.", e);
			}
		}


		protected override void MG(YM output)
		{
			if(IG != CFN.C) {
				output.SE(minimum);
			}
			output.SE(preferred);
			if(IG != CFN.C) {
				output.SE(maximum);
			}
		}

        public bool IsOldRequest {
            get { return IG == CFN.C; }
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

	internal class DhGroupPacket : SHN
	{
        readonly byte[] prime;
        readonly byte[] generator;

		public DhGroupPacket(byte[] prime, byte[] generator, CFN messageType) : base(messageType)
		{
            this.prime = prime;
            this.generator = generator;
		}

		public DhGroupPacket(YM input, CFN messageType) : base(messageType)
		{
			try {
                prime = input.MZ();
                generator = input.MZ();
			}
			catch (Exception e) {
				throw new HKN(false, TFN.M, "Error while parsing packet.", e);
			}
		}

		protected override void MG(YM output)
		{
			output.OE(prime);
			output.OE(generator);
		}
        
        public byte[] Prime {
            get { return prime; }
        }
        
        public byte[] Generator {
            get { return generator; }
        }
	}

	internal class DhGroupInitPacket : DhInitPacketBase
	{
		public DhGroupInitPacket(YM input)
            : base(input, CFN.EE)
		{
		}

		public DhGroupInitPacket(byte[] aPublicValue)
            : base(aPublicValue, CFN.EE)
		{
		}
	}

	internal class DhGroupReplyPacket : DhReplyPacketBase
	{
		public DhGroupReplyPacket(YM input)
            : base(input, CFN.ZE)
		{
		}

		public DhGroupReplyPacket(byte[] aHostKey, byte[] aPublicValue, byte[] aSignature)
            : base(aHostKey, aPublicValue, aSignature, CFN.ZE)
		{
		}
	}

	internal class GssapiKexInitPacket : DhInitPacketBase
	{
		byte[] token;

		public GssapiKexInitPacket(YM input)
            : base(input, CFN.C)
        {
        }

		protected override void MG(YM output)
		{
			output.LE(this.token);
			base.MG(output);
		}

		/// <summary>
		/// The token comes before the public value, so it must be read before the base fields.
		/// </summary>
		protected override void ReadFields(YM input)
		{
			try {
				this.token = input.PZ();
			}
			catch (Exception e) {
				throw new HKN(false, TFN.M, "Error while parsing packet.", e);
			}
			base.ReadFields(input);
		}


		public byte[] Token
		{
			get { return this.token; }
		}
	}

	internal class GssapiContinuePacket : SHN
	{
		readonly byte[] token;

		public GssapiContinuePacket(byte[] aToken) : base(CFN.J)
		{
			this.token = aToken;
		}


		public GssapiContinuePacket(YM input) : base(CFN.J)
		{
			try {
                this.token = input.PZ();
			}
			catch (Exception e) {
				throw new HKN(false, TFN.M, "Error while parsing packet.", e);
			}
		}

		protected override void MG(YM output)
		{
			output.LE(this.token);
		}

		public byte[] Token
		{
			get { return this.token; }
		}
	}

	internal class GssapiCompletePacket : SHN
	{
        byte[] publicValue;
        byte[] mic;
		byte[] token;

		public GssapiCompletePacket(byte[] aPublicValue, byte[] aMic, byte[] aToken) : base(CFN.EE)
		{
			publicValue = aPublicValue;
            mic = aMic;
			token = aToken;
		}

		protected override void MG(YM output)
		{
			output.OE(publicValue);
            output.LE(mic);
			// A flag comes before the token so that a missing token can be told apart from an
			// empty one.
			if (token != null) {
				output.SE(true);
				output.LE(token);
			} else {
				output.SE(false);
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

	internal class GssapiErrorPacket : SHN
	{
		int     majorStatus;
		int     minorStatus;
		string            message;

		public GssapiErrorPacket(YM input)
			: base(CFN.GE)
		{
			try {
				majorStatus          = input.VE();
				minorStatus          = input.VE();
				message          = input.ZZ();
                string ignore = input.ZZ();
			}
			catch(Exception e) {
				throw new HKN(false, TFN.M, "Error while parsing packet.", e);
			}
		}

		/// <summary>
		/// Constructor
		/// </summary>
		public GssapiErrorPacket(
			int aMajorStatus,
			int aMinorStatus,
			string aMessage)
			: base(CFN.GE)
		{
			majorStatus  = aMajorStatus;
			minorStatus  = aMinorStatus;
			message  = aMessage;
		}

		protected override void MG(YM output)
		{
			output.SE(majorStatus);
			output.SE(minorStatus);
			output.SE(message);
			var ignore = "";
			output.SE(ignore);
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
            // Example: "Failed." with 1 and 2 gives "Failed(1.2).".
            string disconnected = message.TrimEnd(' ', '.') + "(" + majorStatus + "." + minorStatus + ").";
			return disconnected;
		}
	}

	internal class GssapiHostKeyPacket : SHN
	{
        byte[] hostKey;

        public GssapiHostKeyPacket(YM input)
			: base(CFN.ZE)
		{
			try {
                hostKey = input.PZ();
			}
			catch(Exception e) {
				throw new HKN(false, TFN.M, "Error while parsing packet.", e);
			}
		}

        public GssapiHostKeyPacket(byte[] aHostKey)
			: base(CFN.ZE)
		{
            hostKey = aHostKey;
		}

		protected override void MG(YM output)
		{
            output.LE(hostKey);
		}
        
        public byte[] HostKey {
            get { return hostKey; }
        }
	}

	/// <summary>
	/// Disconnect Message
	/// </summary>
	internal class DisconnectPacket : SHN
	{
		readonly int               reasonCode;
		readonly string                 description;
        readonly string                 language;

		public DisconnectPacket(YM input) : base(CFN.N)
		{
			try {
				reasonCode                  = input.VE();
				// A packet that ends after the reason code still parses, using a default
				// description.
				try {
                    description  = input.ZZ();
                    language  = input.ZZ();
				}
				catch (MM) {
                    description  = "Disconnecting";
                    language  = "";
				}
			}
			catch(Exception e) {
				throw new HKN(false, TFN.M, "Error while parsing packet.", e);
			}
		}

		public DisconnectPacket(TFN reason, string description) : base(CFN.N)
		{
			reasonCode                  = (int)reason;
			this.description  = description;
            language  = "";
		}

		protected override void MG(YM output)
		{
			output.SE(reasonCode);
			output.SE(description);
            output.SE(language);
		}
        public int ReasonCode {
            get { return reasonCode; }
        }

        public string Description {
            get { return description; }
        }

        public override bool YG
        {
            // Override reporting false for this message type.
            get { return false; }
        }
	}

	internal class IgnorePacket : SHN
	{
        readonly byte[] data;

		public IgnorePacket(YM input) : base(CFN.M)
		{
			try {
                this.data = input.PZ();
			}
			catch(Exception e) {
				throw new HKN(false, TFN.M, "Error while parsing packet.", e);
			}
		}

        public IgnorePacket(byte[] aMessage) : base(CFN.M)
		{
            this.data = aMessage;
		}

        public IgnorePacket(string aMessage) : base(CFN.M)
        {
            this.data = System.Text.Encoding.UTF8.GetBytes(aMessage);
        }

		protected override void MG(YM output)
		{
            if (data != null) {
                output.LE(data);
            }
            else {
                // A null body is written as a zero length, the same as an empty string.
                output.SE(0);
            }
		}
	}

	internal class UnimplementedPacket : SHN
	{
		readonly uint   sequenceNumber;

		public UnimplementedPacket(YM input) : base(CFN.U)
		{
			try {
				sequenceNumber  = input.RE();
			}
			catch(Exception e) {
				throw new HKN(false, TFN.M, "Error while parsing packet.", e);
			}
		}


		public UnimplementedPacket(uint aSequence) : base(CFN.U)
		{
			sequenceNumber  = aSequence;
		}

		protected override void MG(YM output)
		{
			output.SE(sequenceNumber);
		}
        
        public uint SequenceNumber {
            get { return sequenceNumber; }
        }
	}

	internal class DebugPacket : SHN
	{
		readonly bool alwaysDisplay;
		readonly string   message;
		readonly string                    language;

		public DebugPacket(YM input) : base(CFN.I)
		{
			try {
				alwaysDisplay = input.DE();
				message = input.ZZ();
				language = input.ZZ();
			}
			catch(Exception e) {
				throw new HKN(false, TFN.M, "Error while parsing packet.", e);
			}
		}


		public DebugPacket(bool aAlwaysDisplay, string aMessage) : base(CFN.I)
		{
			alwaysDisplay = aAlwaysDisplay;
			message              = aMessage;
			language            = "";
		}

		protected override void MG(YM output)
		{
			output.SE(alwaysDisplay);
			output.SE(message);
			output.SE(language);
		}
	}


	internal class ServiceRequestPacket : SHN
	{
		readonly string serviceName;

		public ServiceRequestPacket(YM input) : base(CFN.Q)
		{
			try {
				serviceName      = input.ZZ();
			}
			catch(Exception e) {
				throw new HKN(false, TFN.M, "Error while parsing packet.", e);
			}
		}

		public ServiceRequestPacket(string aServiceName) : base(CFN.Q)
		{
			serviceName = aServiceName;
		}


		protected override void MG(YM output)
		{
			output.SE(serviceName);
		}
        
        public string ServiceName {
            get { return serviceName; }
        }
	}
}
