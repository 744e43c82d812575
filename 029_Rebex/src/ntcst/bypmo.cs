/*
 * Builds, serializes and parses an SSH user authentication request: a user name, a service name, a
 * method name and the fields that method needs. Each creating constructor, or the tchpr factory,
 * fixes the method and fills only its own fields. ipmqy then picks the layout by switching on that
 * method, and the reader constructor reads the same layouts back in the same order. Fields the
 * chosen method does not use stay null, and the properties simply return them.
 */
namespace ntcst
{
	using Rebex.Net;
	using Rebex.Net.Protocols.Ssh.Packets;

	internal class bypmo : ofedc
	{
		private string userName;
		private string serviceName;
		private string method;
		private string password;
		private string newPassword;
		private string[] submethods;
		private string publicKeyAlgorithm;
		private byte[] publicKeyBlob;
		private byte[] signature;
		/// <summary>
		/// Mechanism OIDs, used only by gssapi-with-mic; they are serialized as a count followed by
		/// one byte field per OID.
		/// </summary>
		private taqvg[] mechanisms;
		private byte[] mic;

		/// <summary>
		/// The common header (user, service) comes first, then the method body; the field order
		/// must match the reader constructor or the packet will be misparsed on the other side.
		/// </summary>
		protected override void ipmqy(nbuvr writer)
		{
			writer.mnqlp(this.userName);
			writer.mnqlp(this.serviceName);
			switch (this.method)
			{
				case "password":
					writer.mnqlp(this.method);
					// The flag precedes the password and tells the reader whether a second, new
					// password follows; deriving it from newPassword keeps the flag and the
					// trailing field in step.
					writer.mwaqx(this.newPassword != null);
					writer.mnqlp(this.password);
					if (this.newPassword != null)
					{
						writer.mnqlp(this.newPassword);
					}
					break;
				case "publickey":
					writer.mnqlp(this.method);
					// Same pattern: the flag says whether a signature field follows the key, so a
					// request without a signature carries only the algorithm and the key blob.
					writer.mwaqx(this.signature != null);
					writer.mnqlp(this.publicKeyAlgorithm);
					writer.afgpb(this.publicKeyBlob);
					if (this.signature != null)
					{
						writer.afgpb(this.signature);
					}
					break;
				case "keyboard-interactive":
					writer.mnqlp(this.method);
					// An empty string is always written in this slot, ahead of the submethods
					// list.
					writer.mnqlp("");
					writer.dqmxv(this.submethods);
					break;
				case "gssapi-keyex":
					writer.mnqlp(this.method);
					writer.afgpb(this.mic);
					break;
				case "gssapi-with-mic":
					writer.mnqlp(this.method);
					writer.vzoxl(this.mechanisms.Length);
					foreach (taqvg oid in this.mechanisms)
					{
						writer.afgpb(oid.yfnrt());
					}
					break;
				// Any method not matched above, including "none", is written as "none" with no
				// further fields.
				default:
					writer.mnqlp("none");
					break;
			}
		}

		public bypmo(string userName, string serviceName)
			: base(ajuko.zsijw)
		{
			this.userName = userName;
			this.serviceName = serviceName;
			// Starts as "none"; factories such as tchpr overwrite it after construction.
			this.method = "none";
		}

		/// <summary>
		/// Builds a gssapi-with-mic request. The array is stored as passed, so its length becomes
		/// the count that ipmqy writes, and it must not be null by the time the request is
		/// serialized.
		/// </summary>
		public static bypmo tchpr(string userName, string serviceName, taqvg[] mechanisms)
		{
			bypmo result;
			(result = new bypmo(userName, serviceName)).method = "gssapi-with-mic";
			result.mechanisms = mechanisms;
			return result;
		}

		public bypmo(string userName, string serviceName, string password)
			: base(ajuko.zsijw)
		{
			this.userName = userName;
			this.serviceName = serviceName;
			this.method = "password";
			this.password = password;
		}

		/// <summary>
		/// This overload differs from the keyboard-interactive one only by argument type: byte[]
		/// selects gssapi-keyex, string[] selects keyboard-interactive.
		/// </summary>
		public bypmo(string userName, string serviceName, byte[] mic)
			: base(ajuko.zsijw)
		{
			this.userName = userName;
			this.serviceName = serviceName;
			this.method = "gssapi-keyex";
			this.mic = mic;
		}

		public bypmo(string userName, string serviceName, string[] submethods)
			: base(ajuko.zsijw)
		{
			this.userName = userName;
			this.serviceName = serviceName;
			this.method = "keyboard-interactive";
			this.submethods = submethods;
		}

		public bypmo(string userName, string serviceName, string publicKeyAlgorithm, byte[] publicKeyBlob, byte[] signature)
			: base(ajuko.zsijw)
		{
			this.userName = userName;
			this.serviceName = serviceName;
			this.method = "publickey";
			this.publicKeyAlgorithm = publicKeyAlgorithm;
			this.publicKeyBlob = publicKeyBlob;
			this.signature = signature;
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="bypmo"/> class.
		/// </summary>
		/// <param name="reader">Packet data.</param>
		/// <exception cref="SshException">Thrown in case of bad packet format.</exception>
		public bypmo(nbuvr reader)
			: base(ajuko.zsijw)
		{
			try
			{
				this.userName = reader.talqb();
				this.serviceName = reader.talqb();
				this.method = reader.talqb();
				// A method not matched here keeps its name in method and reads no body fields.
				switch (this.method)
				{
					case "password":
						bool hasNewPassword = reader.bhipu();
						this.password = reader.talqb();
						if (hasNewPassword)
						{
							this.newPassword = reader.talqb();
						}
						break;
					case "publickey":
						bool hasSignature = reader.bhipu();
						this.publicKeyAlgorithm = reader.talqb();
						this.publicKeyBlob = reader.jtahy();
						if (hasSignature)
						{
							this.signature = reader.jtahy();
						}
						break;
					case "gssapi-keyex":
						this.mic = reader.jtahy();
						break;
					case "gssapi-with-mic":
						// The mechanism count is bounded before the array is allocated, so a
						// negative or very large value read from the stream cannot size it. For
						// example, a count of 2 reads two byte fields and turns each one into an
						// OID with pnjpp.
						int count = reader.mfyfg();
						if (count < 0 || count > 255)
						{
							throw new SshException(false, fkgzs.evpgf, "Received authentication packet with too many GSSAPI mechanisms.").OnlyLogMessage();
						}
						this.mechanisms = new taqvg[count];
						int index = 0;
						while (count > 0)
						{
							byte[] oidBytes = reader.jtahy();
							this.mechanisms[index] = taqvg.pnjpp(oidBytes);
							index++;
							count--;
						}
						break;
					case "none":
						break;
				}
			}
			catch (Rebex.IO.PacketStreamException ex)
			{
				throw new SshException(false, fkgzs.evpgf, "Error while parsing packet.", ex);
			}
		}

		public string cqjdc
		{
			get
			{
				return this.userName;
			}
		}

		public string msgzz
		{
			get
			{
				return this.serviceName;
			}
		}

		public string ehlwg
		{
			get
			{
				return this.method;
			}
		}

		public string czqji
		{
			get
			{
				return this.password;
			}
		}

		public string saxka
		{
			get
			{
				return this.newPassword;
			}
		}

		public string viniz
		{
			get
			{
				return this.publicKeyAlgorithm;
			}
		}

		public byte[] rsclq
		{
			get
			{
				return this.publicKeyBlob;
			}
		}

		public byte[] pzluc
		{
			get
			{
				return this.signature;
			}
		}

		public byte[] qkwbe
		{
			get
			{
				return this.mic;
			}
		}

		public System.Collections.Generic.IEnumerable<taqvg> lprnl
		{
			get
			{
				return this.mechanisms;
			}
		}
	}
}
