/*
 * Models the SSH user-authentication messages as packet classes that either parse themselves from
 * an SshDataReader or serialize their fields through WritePacketData. Each class pairs a
 * reader-based constructor for incoming bytes with value-based constructors for outgoing packets,
 * and exposes the fields through read-only properties. Every reader-based constructor wraps any
 * parse exception in an SshException carrying PROTOCOL_ERROR, so callers see one failure type for
 * malformed input. ChannelPacket, in the second namespace, is a separate base that only records a
 * packet type and leaves the body layout to its subclasses.
 */
using System;
using System.Collections.Generic;
using System.Net.Sockets;
using Rebex.Net.Protocols.Ssh.Packets;
using Rebex.Net.Protocols.Ssh.Utils;
using Rebex.Net.Servers.Core;

namespace Rebex.Net.Protocols.Ssh.Packets
{
    ////Client --> Server
	internal class UserAuthRequestPacket : SshPacket
	{
		private string userName;
		private string serviceName;
		/// <summary>
		/// Fixed by whichever constructor runs; it selects the wire layout in WritePacketData and
		/// decides which of the optional fields below carry meaning.
		/// </summary>
		private readonly string method;
		private string password;
		private string oldPassword;
		private string[] submethods;
		private string algName;
		private byte[] pubkeyData;
		private byte[] signature;
		private byte[] mic;

		/// <summary>
		/// Writes user name and service name, then a method-specific tail chosen by the switch on
		/// method; any method name not listed falls to the default branch and goes out as "none"
		/// with no further fields.
		/// </summary>
		protected override void WritePacketData(SshDataWriter writer)
		{
			writer.Write(userName);
			writer.Write(serviceName);

			switch (method)
			{
				case "password":
					writer.Write(method);
					// The flag is derived from oldPassword rather than stored: a non-null old
					// password sets it true and is appended after the new password, the same order
					// the reader constructor parses.
					writer.Write(oldPassword != null);
					writer.Write(password);

					if (oldPassword != null)
						writer.Write(oldPassword);

					break;

				case "publickey":
					writer.Write(method);

					// A null signature writes the flag false and leaves the signature field out,
					// so one packet shape serves both a key-only request and a signed one.
					writer.Write(signature != null);
					writer.Write(algName);
					writer.Write(pubkeyData);

					if (signature != null)
						writer.Write(signature);

					break;

				case "keyboard-interactive":
					writer.Write(method);
					writer.Write("");			// language tag (obsoleted)
					writer.Write(submethods);
					break;

				case "gssapi-keyex":
					writer.Write(method);
					writer.Write(mic);
					break;

				default:	// e.g. NoneMethod
					writer.Write("none");
					break;
			}
		}

		/// <summary>
		/// Builds a "none" request carrying only user and service names; WritePacketData's default
		/// branch serializes it.
		/// </summary>
		public UserAuthRequestPacket(string userName, string serviceName)
			: base(SSH_PACKET.USERAUTH_REQUEST)
		{
			this.userName = userName;	// name of the user wishing to authenticate
			this.serviceName = serviceName;		// the name of the service after authentication
			this.method = "none";
		}

        public UserAuthRequestPacket(string userName, string serviceName, string password)
			: base(SSH_PACKET.USERAUTH_REQUEST)
		{
			this.userName = userName;	// name of the user wishing to authenticate
			this.serviceName = serviceName;		// the name of the service after authentication
			this.method = "password";
			this.password = password;	// clear-text password
		}

        /// <summary>
        /// Builds a "gssapi-keyex" request; mic is the only method-specific field written.
        /// </summary>
        public UserAuthRequestPacket(string userName, string serviceName, byte[] mic)
			: base(SSH_PACKET.USERAUTH_REQUEST)
        {
			this.userName = userName;	// name of the user wishing to authenticate
			this.serviceName = serviceName;		// the name of the service after authentication
			this.method = "gssapi-keyex";
			this.mic = mic;	
		}

        /// <summary>
        /// Builds a "keyboard-interactive" request whose submethods array is sent as the last
        /// field.
        /// </summary>
        public UserAuthRequestPacket(string userName, string serviceName, string[] submethods)
			: base(SSH_PACKET.USERAUTH_REQUEST)
        {
			this.userName = userName;	// name of the user wishing to authenticate
			this.serviceName = serviceName;		// the name of the service after authentication
			this.method = "keyboard-interactive";
			this.submethods = submethods;	
		}

        /// <summary>
        /// Pass null as signature to omit it; WritePacketData derives the has-signature flag from
        /// whether it is null.
        /// </summary>
        public UserAuthRequestPacket(string userName, string serviceName, string keyAlgorithm, byte[] keyBlob, byte[] signature)
			: base(SSH_PACKET.USERAUTH_REQUEST)
		{
			this.userName = userName;
			this.serviceName = serviceName;
			this.method = "publickey";
			this.signature = signature;
			this.algName = keyAlgorithm;
			this.pubkeyData = keyBlob;
		}

		/// <summary>
		/// Parses user, service and method name, then the extra fields for password, publickey or
		/// gssapi-keyex; for any other method, including keyboard-interactive and none, nothing
		/// more is read and the optional fields stay null.
		/// </summary>
		public UserAuthRequestPacket(SshDataReader reader)
			: base(SSH_PACKET.USERAUTH_REQUEST)
		{
			try
			{
				this.userName = reader.ReadString();
				this.serviceName = reader.ReadString();
				this.method = reader.ReadString();

                switch (method)
                {
                    case "password":
                        // When this flag is true a second string follows and is stored as
                        // oldPassword; otherwise oldPassword stays null.
                        bool changeRequested = reader.ReadBoolean();
                        this.password = reader.ReadString();
                        if (changeRequested)
                            this.oldPassword = reader.ReadString();
                        break;

                    case "publickey":
                        bool hasSignature = reader.ReadBoolean();
                        this.algName = reader.ReadString();
                        this.pubkeyData = reader.ReadBlock();

                        if (hasSignature)
                            this.signature = reader.ReadBlock();
                        break;

                    case "gssapi-keyex":
                        this.mic = reader.ReadBlock();
                        break;
                }
			}
			catch (Exception ex)
			{
				// Any exception raised by the reader is rethrown as a protocol-error SshException
				// with the original as the inner exception.
				throw new SshException(false, SSH_DISCONNECT_REASON.PROTOCOL_ERROR, "Error while parsing packet.", ex);
			}
		}

		#region Properties

		public string UserName
		{
			get { return userName; }
		}

		public string Service
		{
			get { return serviceName; }
		}

		public string Method
		{
			get { return method; }
		}

		public string Password
		{
			get { return password; }
		}

		public string OldPassword
		{
			get { return oldPassword; }
		}

		public string AlgorithmName
		{
			get { return algName; }
		}

		public byte[] PublicKeyData
		{
			get { return pubkeyData; }
		}

		public byte[] Signature
		{
			get { return signature; }
		}

		public byte[] MIC
		{
			get { return mic; }
		}

		#endregion
	}

    ////Client <-- Server
    internal class UserAuthFailurePacket : SshPacket
	{
		private string[] methods;
		private bool partialSuccess;

		/// <summary>
		/// Writes the allowed-method list and then the partial-success flag, the order the reader
		/// constructor parses them.
		/// </summary>
		protected override void WritePacketData(SshDataWriter writer)
		{
		    writer.Write(methods);
			writer.Write(partialSuccess);
		}

		public UserAuthFailurePacket(SshDataReader reader)
			: base(SSH_PACKET.USERAUTH_FAILURE)
		{
			try
			{
                this.methods = reader.ReadNameList();
				this.partialSuccess = reader.ReadBoolean();
			}
			catch (Exception ex)
			{
				throw new SshException(false, SSH_DISCONNECT_REASON.PROTOCOL_ERROR, "Error while parsing packet.", ex);
			}
		}

		/// <summary>
		/// An explicit null becomes an empty array, so PossibleAuthentications and WritePacketData
		/// never see null; for example (false, "publickey", "password") stores those two names with
		/// partialSuccess false.
		/// </summary>
		public UserAuthFailurePacket(bool partialSuccess, params string[] possibleAuthentications)
			: base(SSH_PACKET.USERAUTH_FAILURE)
		{
            if (possibleAuthentications == null)
            {
                methods = new string[0];
            }
            else
            {
                methods = possibleAuthentications;
            }
			this.partialSuccess = partialSuccess;
		}

		public string[] PossibleAuthentications
		{
			get { return methods; }
		}

		public bool PartialSuccess
		{
			get { return partialSuccess; }
		}
	}

    ////Client <-- Server
    internal class UserAuthSuccessPacket : SshPacket
	{
		/// <summary>
		/// The success message has no body beyond its type, so nothing is written.
		/// </summary>
		protected override void WritePacketData(SshDataWriter writer)
		{
		}

		public UserAuthSuccessPacket()
			: base(SSH_PACKET.USERAUTH_SUCCESS)
		{
		}
	}

    ////Client <-- Server
    internal class UserAuthBannerPacket : SshPacket
	{
		private string message;

		/// <summary>
		/// The second string is the language tag: it is always written empty, and the reader
		/// constructor reads and discards it.
		/// </summary>
		protected override void WritePacketData(SshDataWriter writer)
		{
			writer.Write(message);
			writer.Write("");
		}

		public UserAuthBannerPacket(SshDataReader reader)
			: base(SSH_PACKET.USERAUTH_BANNER)
		{
			try
			{
				this.message = reader.ReadString();
				reader.ReadString();
			}
			catch (Exception ex)
			{
				throw new SshException(false, SSH_DISCONNECT_REASON.PROTOCOL_ERROR, "Error while parsing packet.", ex);
			}
		}

		public UserAuthBannerPacket(string message)
			: base(SSH_PACKET.USERAUTH_BANNER)
		{
			this.message = message;
		}

		public string Message
		{
			get { return message; }
		}
	}

    ////Client <-- Server
    internal class UserAuthPublicKeyOkPacket : SshPacket
	{
		private string algName;
		private byte[] pubkeyData;

		/// <summary>
		/// Writes the algorithm name and key blob in the order the reader constructor reads them.
		/// </summary>
		protected override void WritePacketData(SshDataWriter writer)
		{
			writer.Write(algName);
			writer.Write(pubkeyData);
		}

		public UserAuthPublicKeyOkPacket(SshDataReader reader)
			: base(SSH_PACKET.USERAUTH_PK_OK)
		{
			try
			{
				this.algName = reader.ReadString();
				this.pubkeyData = reader.ReadBlock();
			}
			catch (Exception ex)
			{
				throw new SshException(false, SSH_DISCONNECT_REASON.PROTOCOL_ERROR, "Error while parsing packet.", ex);
			}
		}

		public UserAuthPublicKeyOkPacket(string keyAlgorithm, byte[] keyBlob)
			: base(SSH_PACKET.USERAUTH_PK_OK)
		{
			this.algName = keyAlgorithm;
			this.pubkeyData = keyBlob;
		}
	}

    ////Client <-- Server
    internal class UserAuthInfoRequestPacket : SshPacket
	{
		private string name;
		private string instruction;
		private string language;
		private string[] prompts;                                                                   
		private bool[] echos;                                                                       

		/// <summary>
		/// Writes name, instruction and an empty language tag regardless of the language field,
		/// then a prompt count followed by each prompt with its echo flag; a null prompt is sent as
		/// an empty string.
		/// </summary>
		protected override void WritePacketData(SshDataWriter writer)
		{
			writer.Write(name);
			writer.Write(instruction);
			writer.Write("");

			// echos is indexed by the prompt index, which relies on both arrays having equal
			// length as the value constructor enforces.
			int count = prompts.Length;
			writer.Write((uint)count);

			for (int i = 0; i < count; i++)
			{
				string prompt = prompts[i];

				if (prompt == null)
					prompt = "";
				
				writer.Write(prompt);
				writer.Write(echos[i]);
			}
		}

		public UserAuthInfoRequestPacket(SshDataReader reader)
			: base(SSH_PACKET.USERAUTH_INFO_REQUEST)
		{
			try
			{
				name = reader.ReadString();
				instruction = reader.ReadString();
				language = reader.ReadString();

				// A negative count raises an exception that the catch below turns into the
				// protocol-error SshException; a count of zero yields two empty arrays.
				int count = reader.ReadInt32();
				if (count < 0)
					throw new ArgumentOutOfRangeException("count");

				List<string> promptList = new List<string>();
				List<bool> echoList = new List<bool>();

				for (int i = 0; i < count; i++)
				{
					promptList.Add(reader.ReadString());
					echoList.Add(reader.ReadBoolean());
				}

				prompts = promptList.ToArray();
				echos = echoList.ToArray();
			}
			catch (Exception ex)
			{
				throw new SshException(false, SSH_DISCONNECT_REASON.PROTOCOL_ERROR, "Error while parsing packet.", ex);
			}
		}

		/// <summary>
		/// The language is fixed to empty; prompts and echos must have the same length, otherwise
		/// an SshException with BY_APPLICATION is thrown.
		/// </summary>
		public UserAuthInfoRequestPacket(string name, string instructions, string[] prompts, bool[] echos)
			: base(SSH_PACKET.USERAUTH_INFO_REQUEST)
        {
            this.name = name;
            this.instruction = instructions;
			this.language = "";
			this.prompts = prompts;
			this.echos = echos;

			if (this.prompts.Length != this.echos.Length)
				throw new SshException(false, SSH_DISCONNECT_REASON.BY_APPLICATION, "Number of prompts and echos mismatch.");
		}

		public string Name
		{
			get { return name; }
		}

		public string Instruction
		{
			get { return instruction; }
		}

		public string[] Prompts
		{
			get { return prompts; }
		}

		public bool[] Echos
		{
			get { return echos; }
		}
	}

	#region UserAuthInfoResponsePackets

    ////Client --> Server
    internal class UserAuthInfoResponsePacket : SshPacket
	{
		private string[] responses;

		/// <summary>
		/// Writes the count as an unsigned 32-bit value and then each response string in order;
		/// responses must be non-null when this runs.
		/// </summary>
		protected override void WritePacketData(SshDataWriter writer)
        {
		    writer.Write((uint)responses.Length);

		    for (int i = 0; i < responses.Length; i++)
		    {
		        writer.Write(responses[i]);
		    }
        }

		/// <summary>
		/// Leaves responses null; it serves subclasses that replace WritePacketData, such as
		/// PasswordUserAuthInfoResponsePacket.
		/// </summary>
		protected UserAuthInfoResponsePacket()
			: base(SSH_PACKET.USERAUTH_INFO_RESPONSE)
		{
		}

		public UserAuthInfoResponsePacket(SshDataReader reader)
			: base(SSH_PACKET.USERAUTH_INFO_RESPONSE)
		{
			try
			{
				// Same count handling as the info request: negative values are rejected and zero
				// yields an empty array.
				int count = reader.ReadInt32();
				if (count < 0)
					throw new ArgumentOutOfRangeException("count");

				List<string> responseList = new List<string>();

				for (int i = 0; i < count; i++)
				{
					responseList.Add(reader.ReadString());
				}

				responses = responseList.ToArray();
			}
			catch (Exception ex)
			{
				throw new SshException(false, SSH_DISCONNECT_REASON.PROTOCOL_ERROR, "Error while parsing packet.", ex);
			}
		}

		public UserAuthInfoResponsePacket(params string[] responses)
			: base(SSH_PACKET.USERAUTH_INFO_RESPONSE)
		{
			this.responses = responses;
		}

		public string[] Responses
		{
			get { return responses; }
		}
	}

    ////Client --> Server
    internal class PasswordUserAuthInfoResponsePacket : UserAuthInfoResponsePacket
	{
		private string password;
		

		/// <summary>
		/// Replaces the base layout with a fixed single-response body, count 1 then the password,
		/// so it works even though the base responses field is never set by this class.
		/// </summary>
		protected override void WritePacketData(SshDataWriter writer)
		{
			writer.Write(1u);	// number of responses
			writer.Write(password);
		}

		public PasswordUserAuthInfoResponsePacket(string password)
		{
			this.password = password;
		}
	}
	#endregion
}

namespace Rebex.Net.Protocols.Ssh.Utils
{
    /// <summary>
    /// Base for channel messages that records the message type given at construction and requires
    /// each subclass to supply a public WritePacketData for the body.
    /// </summary>
    internal abstract class ChannelPacket
	{
		private readonly SSH_PACKET type;
		public SSH_PACKET PacketType
		{
			get { return type; }
		}

		public ChannelPacket(SSH_PACKET packetType)
		{
			type = packetType;
		}

		public abstract void WritePacketData(SshDataWriter writer);
	}

}
