#pragma warning disable U2U1016,U2U1018,U2U1019,U2U1020,U2U1021,U2U1035,U2U1036,U2U1037,U2U1038,U2U1039,U2U1040,U2U1041,U2U1042,U2U1043,U2U1044,U2U1045,U2U1046,U2U1047,U2U1048

namespace rnvax
{
	using System;

	/// <summary>
	/// Arguments of events raised when a public key is received.
	/// </summary>
	public class SshPublicKeyEventArgs : EventArgs
	{
		private readonly fccnl publicKey;
		private readonly aakua signer;
		private readonly string hashAlgorithms;
		/// <summary>
		/// Starts false, so the key is refused unless a handler sets Accept.
		/// </summary>
		private bool accept;

        /// <summary>
        /// Public key.
        /// </summary>
	    public fccnl PublicKey
	    {
			get { return this.publicKey; }
		}

        /// <summary>
        /// Associated signer, if any.
        /// </summary>
        public aakua Signer
        {
			get { return this.signer; }
		}

        /// <summary>
        /// Hash algorithm that Key-Exchange Algorithm used for signature.
        /// </summary>
		internal string HashAlgorithms
		{
			get { return this.hashAlgorithms; }
		}

		/// <summary>
		/// Gets or sets a value indicating whether the key is accepted.
		/// </summary>
		public bool Accept
		{
			get { return this.accept; }
			set { this.accept = value; }
		}

        /// <summary>
        /// Built from a key alone, Signer and HashAlgorithms stay null.
        /// </summary>
        public SshPublicKeyEventArgs(fccnl publicKey)
		{
			this.publicKey = publicKey;
		}

		public SshPublicKeyEventArgs(aakua signer)
            : this(signer, null)
		{
		}

		/// <summary>
		/// PublicKey is read from the signer, so signer must not be null. The public overload
		/// passes null for certHashAlgorithms.
		/// </summary>
		internal SshPublicKeyEventArgs(aakua signer, string certHashAlgorithms)
		{
			this.signer = signer;
			this.publicKey = signer.ljnvn;
            this.hashAlgorithms = certHashAlgorithms;
		}
	}
}

#pragma warning restore U2U1016,U2U1018,U2U1019,U2U1020,U2U1021,U2U1035,U2U1036,U2U1037,U2U1038,U2U1039,U2U1040,U2U1041,U2U1042,U2U1043,U2U1044,U2U1045,U2U1046,U2U1047,U2U1048
