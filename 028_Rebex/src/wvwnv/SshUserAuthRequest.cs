/*
 * Represents an authentication request: a user name, a service name and a method name, followed by
 * method-specific fields. Local requests come from one constructor per method plus
 * CreateGssapiWithMic, and fwvqd writes only the fields of the chosen method. Incoming requests
 * are parsed by the eqbcw constructor, which reads fields according to the method name it finds.
 * Every parse failure, including the mechanism limit, surfaces as an SshException with "Error
 * while parsing packet.".
 */
using Rebex;
using Rebex.Net.Protocols.Ssh;
using Rebex.Security.Cryptography;
using System;
using System.Collections.Generic;

namespace wvwnv
{
	class SshUserAuthRequest : vhsas
	{
		private string userName;
		private string serviceName;
		private string methodName;
		private string password;
		private string newPassword;
		private string[] responses;
		private string publicKeyAlgorithm;
		private byte[] publicKey;
		private byte[] signature;
		private ObjectIdentifier[] mechanisms;
		private byte[] gssapiToken;

		protected override void fwvqd(eqbcw dest)
		{
			dest.aspsr(userName);
			dest.aspsr(serviceName);
			// Any method name without a case, including "none", is written as "none" with no
			// further fields.
			switch (methodName)
			{
				case "password":
					dest.aspsr(methodName);
					// The flag tells the receiver whether a new password follows; it comes from
					// newPassword, which only the parsing constructor sets.
					dest.lqfvz(newPassword != null);
					dest.aspsr(password);
					if (newPassword != null)
						dest.aspsr(newPassword);
					break;

				case "publickey":
					dest.aspsr(methodName);
					dest.lqfvz(signature != null); // HAS SIGNATURE = yes/no
					dest.aspsr(publicKeyAlgorithm);
					dest.bnmub(publicKey);
					// Without a signature, only the algorithm and the key blob follow the false
					// flag.
					if (signature != null)
						dest.bnmub(signature);
					break;

				case "keyboard-interactive":
					dest.aspsr(methodName);
					// An empty string precedes the responses, which are written with ulsdt, the
					// same list writer SshUserAuthFailure uses for method names.
					dest.aspsr("");
					dest.ulsdt(responses);
					break;

				case "gssapi-keyex":
					dest.aspsr(methodName);
					dest.bnmub(gssapiToken);
					break;

				case "gssapi-with-mic":
					dest.aspsr(methodName);

					// number of supported mechanisms
					dest.cocdn(mechanisms.Length);
					// Each mechanism is written as its encoded identifier, after the count.
					foreach (var id in mechanisms)
					{
						dest.bnmub(id.Encode());
					}
					break;

				default:
					dest.aspsr("none");
					break;
			}
		}

		public SshUserAuthRequest(string username, string service)
			: base(ggrgr.hivpg)
		{
			userName = username;
			serviceName = service;
			// Defaults to "none"; the factory and the other constructors replace it with their own
			// method.
			methodName = "none";
		}

		public static SshUserAuthRequest CreateGssapiWithMic(string userName, string service, ObjectIdentifier[] mic_mechList)
		{
			SshUserAuthRequest msg = new SshUserAuthRequest(userName, service);
			msg.methodName = "gssapi-with-mic";
			// Only this factory sets mechanisms, and fwvqd reads its Length for gssapi-with-mic,
			// so the list passed here must not be null.
			msg.mechanisms = mic_mechList;
			return msg;
		}

		public SshUserAuthRequest(string userName, string service, string password)
			: base(ggrgr.hivpg)
		{
			this.userName = userName;
			serviceName = service;
			methodName = "password";
			this.password = password;
		}

		public SshUserAuthRequest(string userName, string service, byte[] gssapi_exch_token)
			: base(ggrgr.hivpg)
		{
			this.userName = userName;
			serviceName = service;
			methodName = "gssapi-keyex";
			gssapiToken = gssapi_exch_token;
		}

		public SshUserAuthRequest(string userName, string service, string[] answers)
			: base(ggrgr.hivpg)
		{
			this.userName = userName;
			serviceName = service;
			methodName = "keyboard-interactive";
			responses = answers;
		}

		public SshUserAuthRequest(string userName, string service, string publicKeyAlgorithm, byte[] publicKeyBytes, byte[] dataToBeSigned)
			: base(ggrgr.hivpg)
		{
			this.userName = userName;
			serviceName = service;
			methodName = "publickey";
			this.publicKeyAlgorithm = publicKeyAlgorithm;
			publicKey = publicKeyBytes;
			// The last argument is stored as the signature and written after the key blob, with
			// the flag true whenever it is non-null.
			signature = dataToBeSigned;
		}

		public SshUserAuthRequest(eqbcw src)
			: base(ggrgr.hivpg)
		{
			try
			{
				userName = src.pwgmb();
				serviceName = src.pwgmb();
				methodName = src.pwgmb();

				// Method names without a case, such as "keyboard-interactive", leave every method
				// field null after the three common strings.
				switch (methodName)
				{
					case "none":
						break;

					case "password":
						bool hasNewPassword = src.nqshm();
						password = src.pwgmb();
						// The new password is read only when the preceding flag is true.
						if (hasNewPassword)
							newPassword = src.pwgmb();
						break;

					case "publickey":
						bool hasSignature = src.nqshm();
						publicKeyAlgorithm = src.pwgmb();
						publicKey = src.twhga();
						if (hasSignature)
							signature = src.twhga();
						break;

					case "gssapi-keyex":
						gssapiToken = src.twhga();
						break;

					case "gssapi-with-mic":
						// parse supported mechanisms
						int mechs_count = src.xfbyb(); // number of supported mechanisms
						// do not accept more than 255 supported mechanisms
						if (mechs_count > 255)
							throw new SshException(false, vwajm.ttaih, "Too many mechanisms.");

						// A count above 255 has already been rejected, and a negative count makes
						// this allocation throw; both leave as the wrapped parse error. With a
						// count of 3, three blobs are read and each is parsed as an
						// ObjectIdentifier.
						this.mechanisms = new ObjectIdentifier[mechs_count];
						for (int j = 0; j < mechs_count; ++j)
						{
							byte[] oidBytes = src.twhga();
							this.mechanisms[j] = ObjectIdentifier.Parse(oidBytes);
						}
						break;

					default:
						break;
				}
			}
			catch (Exception ex)
			{
				throw new SshException(false, vwajm.ttaih, "Error while parsing packet.", ex);
			}
		}

		/// <summary>
		/// Gets the user name.
		/// </summary>
		/// <value>The user name.</value>
		public string UserName => userName;

		/// <summary>
		/// Gets the name of the service.
		/// </summary>
		/// <value>The name of the service.</value>
		public string ServiceName => serviceName;

		/// <summary>
		/// Gets the type of the authentication.
		/// </summary>
		/// <value>The type of the authentication.</value>
		public string AuthenticationType => methodName;

		/// <summary>
		/// Gets the password.
		/// </summary>
		/// <value>The password.</value>
		public string Password => password;

		/// <summary>
		/// Gets the new password.
		/// </summary>
		/// <value>The new password.</value>
		public string NewPassword => newPassword;

		/// <summary>
		/// Gets the public key algorithm.
		/// </summary>
		/// <value>The public key algorithm.</value>
		public string PublicKeyAlgorithm => publicKeyAlgorithm;

		/// <summary>
		/// Gets the public key BLOB.
		/// </summary>
		/// <value>The public key BLOB.</value>
		public byte[] PublicKey => publicKey;

		/// <summary>
		/// Gets the data signature.
		/// </summary>
		/// <value>The data signature.</value>
		public byte[] Signature => signature;

		/// <summary>
		/// Set only for gssapi-keyex requests; null otherwise.
		/// </summary>
		public byte[] GssapiToken => gssapiToken;

		/// <summary>
		/// Exposes the array as a sequence; it is null unless the request uses gssapi-with-mic.
		/// </summary>
		public IEnumerable<ObjectIdentifier> Mechanisms => mechanisms;
	}
}
