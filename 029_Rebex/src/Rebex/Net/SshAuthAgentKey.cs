#region Using directives

using System;
using Rebex.Net;
using Rebex.Utils;
using Rebex.Security.Cryptography;
using Rebex.Security.Certificates;

#endregion

namespace Rebex.Net
{

	/// <summary>
	/// Wrapper class around <see cref="SshPublicKey"/> and <see cref="SshAgentProtocolClientBase"/>
	/// Holds the connection to an SSH authentication agent.
	/// Used for wrapping single public key in SSH authentication agent connection
	/// </summary>
	internal sealed class SshAuthAgentKey : ISshMessageSigner
	{

		#region Fields

		/// <summary>
		/// Client for communication with the SSH Agent
		/// </summary>
		private readonly SshAgentProtocolClientBase _sshAgentProtocolClient;

		/// <summary>
		/// Publickey to auth with
		/// </summary>
		private readonly SshPublicKey _sshPublicKey;

		#endregion

		#region Construction

		/// <summary>
		/// Constructor for <see cref="SshAuthAgentKey"/>
		/// </summary>
		/// <param name="publicKey">The public key to wrap</param>
		/// <param name="comment">The separate comment for the public key</param>
		/// <param name="sshAgentProtocolClient">Client for communication with the SSH Agent.</param>
		public SshAuthAgentKey(byte[] publicKey, string comment, SshAgentProtocolClientBase sshAgentProtocolClient)
		{
			// Only the agent client is null-checked; a null or malformed publicKey is left to the
			// SshPublicKey constructor to reject.
			if(sshAgentProtocolClient == null) throw new ArgumentNullException("sshAgentProtocolClient");

			this.Comment = comment ?? string.Empty;
			_sshAgentProtocolClient = sshAgentProtocolClient;

			_sshPublicKey = new SshPublicKey(publicKey);
		}

		#endregion

		#region Methods

		/// <summary>
		/// Creates digital signature of given data.
		/// </summary>
		/// <param name="data">The data to sign.</param>
		/// <param name="keyAlgorithmId">Signature algorithm. </param>
		/// <param name="padRsaSignature">Pad RSA signatures. Old SSH servers may require that RSA signatures 
		/// have a specified length. For them, this parameter should be set to <c>true</c>.</param>
		/// <returns>Signed data.</returns>
		public byte[] CreateSignature(byte[] data, string keyAlgorithmId, bool padRsaSignature)
		{
			if(data == null) throw new ArgumentNullException("data");

			// The flags tell the agent which hash to use, so the algorithm id must match a case in
			// selectSignatureFlags or the agent gets None.
			SshAgentProtocolClientBase.SignatureFlags flags = selectSignatureFlags(keyAlgorithmId);
			byte[] result = _sshAgentProtocolClient.SignMessage(this, (ArrayView<byte>)data, flags).AsArray();

			if(!padRsaSignature) {
				return result;
			}

			// Padding is applied after the agent returns, so the agent never sees the
			// padRsaSignature choice.
			result = SshNegotiation.Format(result);
			return result;
		}

		/// <summary>
		/// Returns the inner key data.
		/// </summary>
		/// <returns>The public key data.</returns>
		public byte[] GetPublicKey()
		{
			return _sshPublicKey.GetPublicKey();
		}

		/// <summary>
		/// Returns key in SSH public key format.
		/// </summary>
		/// <param name="keyAlgorithmId">Signature algorithm. </param>
		/// <returns>Key as SSH data structure.</returns>
		public byte[] GetSshPublicKey(string keyAlgorithmId)
		{
			return _sshPublicKey.GetSshPublicKey(keyAlgorithmId);
		}

		#endregion

		#region Properties

		/// <summary>
		/// the comment in the public key
		/// </summary>
		public string Comment { get; private set; }

		/// <summary>
		/// Gets the key algorithm.
		/// </summary>
		/// <value>Key algorithm.</value>
		public SshHostKeyAlgorithm KeyAlgorithm => _sshPublicKey.KeyAlgorithm;

		/// <summary>
		/// Gets the key size in bits.
		/// </summary>
		/// <value>Key size.</value>
		public int KeySize => _sshPublicKey.KeySize;

		/// <summary>
		/// Gets an optional certificate.
		/// </summary>
		/// <value>This attribute is not used when the key comes from SSH agent.</value>
		public Certificate Certificate => null;

		/// <summary>
		/// Gets fingerprint.
		/// </summary>
		/// <value>Key fingerprint.</value>
		public SshFingerprint Fingerprint
		{
			get { return _sshPublicKey.Fingerprint; }
		}

		/// <summary>
		/// Returns true if this key is from SSH authentication agent
		/// </summary>
		/// <value>Returns true</value>
		public bool IsFromSshAgent => true;

		#endregion

		/// <summary>
		/// "ssh-rsa" and "ssh-dss" share one flag, and both SHA-256 RSA names map to the same flag.
		/// Any other id, including null, yields None.
		/// </summary>
		private static SshAgentProtocolClientBase.SignatureFlags selectSignatureFlags(string keyAlgorithmId)
		{
			switch(keyAlgorithmId) {
				case "ssh-rsa":
				case "ssh-dss":
					return SshAgentProtocolClientBase.SignatureFlags.OldImplementation;
				case "ssh-rsa-sha256@ssh.com":
				case "rsa-sha2-256":
					return SshAgentProtocolClientBase.SignatureFlags.SSH_AGENT_RSA_SHA2_256;
				case "rsa-sha2-512":
					return SshAgentProtocolClientBase.SignatureFlags.SSH_AGENT_RSA_SHA2_512;
				default:
					return SshAgentProtocolClientBase.SignatureFlags.None;
			}
		}
	}

}
