namespace Rebex.Net.Ssh {

	/// <summary>
	/// The value is a message of the message layer of the SSH protocol.
	/// </summary>
	public class SshMessageEventArgs : System.EventArgs {

		readonly string message;

		/// <summary>
		/// Gets the message.
		/// </summary>
		public string Message {
			get { return message; }
		}

		/// <summary>
		/// Creates a new instance of <see cref="SshMessageEventArgs" />.
		/// </summary>
		/// <param name="message">A message of the message layer of the SSH protocol.</param>
		public SshMessageEventArgs(string message) {
			this.message = message;
		}
	}


	/// <summary>
	/// The value is a fingerprint of the server key and a flag that indicates 
	/// whether the client should accept the key and continue (<see langword="true" />), 
	/// or close the connection (<see langword="false" />, default value).
	/// </summary>
	public class SshFingerprintEventArgs : System.EventArgs {

		readonly SshFingerprint fingerprint;
		readonly SshPublicKey serverKey;
		bool accept;
		readonly string serverName;

		/// <summary>
		/// Gets the fingerprint of the server key.
		/// </summary>
		public SshFingerprint Fingerprint {
			get { return fingerprint; }
		}

		/// <summary>
		/// Gets the server's hostkey.
		/// </summary>
		public SshPublicKey ServerKey {
			get { return serverKey; }
		}

		internal string ServerName {
			get { return serverName; }
		}

		/// <summary>
		/// Gets or sets a value indicating whether the client should continue with connection.
		/// </summary>
		public bool Accept {
			get { return accept; }
			set { accept = value; }
		}

		/// <summary>
		/// Creates a new instance of <see cref="SshFingerprintEventArgs" />.
		/// </summary>
		/// <param name="fingerprint">The server key fingerprint.</param>
		public SshFingerprintEventArgs(SshFingerprint fingerprint) {
			this.fingerprint = fingerprint;
		}

		/// <summary>
		/// Creates a new instance of <see cref="SshFingerprintEventArgs" />.
		/// </summary>
		/// <param name="serverKey">Server key.</param>
		public SshFingerprintEventArgs(SshPublicKey serverKey)
			: this(serverKey, null) {
		}

		/// <summary>
		/// Creates a new instance of <see cref="SshFingerprintEventArgs" />.
		/// </summary>
		/// <param name="serverKey">Server key.</param>
		/// <param name="serverName">Server name or IP address.</param>
		internal SshFingerprintEventArgs(SshPublicKey serverKey, string serverName) {
			this.serverKey = serverKey;
			// serverKey is dereferenced here and must not be null.
			fingerprint = serverKey.Fingerprint;
			this.serverName = serverName;
		}
	}

	/// <summary>
	/// The information that is needed to answer 
	/// challenge-response authentication prompts when using keyboard-interactive authentication.
	/// </summary>
	public class SshAuthenticationRequestEventArgs : System.EventArgs {

		readonly string name;
		readonly string instructions;
		/// <summary>
		/// Three states: true, false, or null when cleared by ResetKeepConnection. KeepConnection
		/// reports null as false, and IsKeepConnectionUnset lets the caller tell the cleared state
		/// apart.
		/// </summary>
		bool? keepConnection;
		SshPromptCollection prompts;

		/// <summary>
		/// Gets the challenge-response authentication name.
		/// </summary>
		public string Name {
			get { return name; }
		}

		/// <summary>
		/// Gets the challenge-response authentication instruction.
		/// </summary>
		public string Instructions {
			get { return instructions; }
		}

		/// <summary>
		/// Gets or sets a value indicating whether the connection should continue.
		/// </summary>
		public bool KeepConnection {
			get { return (keepConnection == true); }
			set { keepConnection = value; }
		}

		internal bool IsKeepConnectionUnset {
			get { return (keepConnection == null); }
		}

		/// <summary>
		/// Resets the value of the <see cref="KeepConnection">KeepConnection</see> property.
		/// </summary>
		public void ResetKeepConnection() {
			keepConnection = null;
		}

		/// <summary>
		/// Gets the collection of authentication prompts.
		/// This should be set to answer the prompts.
		/// </summary>
		public SshPromptCollection Prompts {
			get { return prompts; }
		}

		// only internal constructor
		internal SshAuthenticationRequestEventArgs(string name, string instructions, string[] prompt, bool[] echo) {
			// Starts as explicitly false, not unset, so IsKeepConnectionUnset is false until
			// ResetKeepConnection is called.
			keepConnection = false;

			this.name = name;
			this.instructions = instructions;
			prompts = new SshPromptCollection(prompt, echo);
		}
	}

	/// <summary>
	/// The value is passed to the ExtendedDataReceived event handler.
	/// </summary>
	public class SshExtendedDataEventArgs : System.EventArgs {

		readonly byte[] data;
		readonly int dataType;

		/// <summary>
		/// Returns the data in the buffer for the extended data.
		/// </summary>
		public byte[] GetData() {
			return data;
		}

		/// <summary>
		/// Gets the number of bytes in the extended data.
		/// </summary>
		public int Length {
			get { return data.Length; }
		}

		/// <summary>
		/// Get a value that indicates the type of the extended data received.
		/// </summary>
		public int DataType {
			get { return dataType; }
		}

		// only internal constructor
		internal SshExtendedDataEventArgs(int code, byte[] buffer, int offset, int count) {
			dataType = code;
			// Copies only the given slice, so the caller's buffer can be reused after the event
			// returns. GetData returns this copy itself, not a new one.
			data = new byte[count];
			System.Array.Copy(buffer, offset, data, 0, count);
		}
	}

	/// <summary>
	/// The value is passed to the ChannelOpenRequest event handler.
	/// </summary>
	public class SshChannelOpenRequestEventArgs : System.EventArgs {
		SshSession session;
		SshChannelOpenInfo info;
		SshForwardingHandle handle;
		bool? accepted;

		/// <summary>
		/// Gets the port forwarding registration handle.
		/// </summary>
		public SshForwardingHandle Handle {
			get { return handle; }
			private set { handle = value; }
		}

		/// <summary>
		/// Accepts the connection request.
		/// </summary>
		/// <exception cref="System.InvalidOperationException">
		///   <para><see cref="Accept()">Accept</see> or <see cref="Deny">Deny</see> method 
		/// has already been called in this request.</para>
		/// </exception>
		public SshChannel Accept() {
			// The public overload always asks for a window of 0x20000 bytes, which is 131072.
			return Accept(0x20000);
		}

		internal SshChannel Accept(int windowSize) {
			// A request can be decided only once; a second Accept or Deny throws before anything
			// is sent to the session.
			if (IsAccepted != null) {
				throw new System.InvalidOperationException(global::fb.fq(30066));
			}
			// The decision is recorded before the session call, so if that call throws, the
			// request still counts as decided.
			IsAccepted = true;
			return session.AcceptChannel(info, windowSize);
		}

		/// <summary>
		/// Rejects the connection request. 
		/// A reason of this rejection is sent back to the client.
		/// </summary>
		/// <exception cref="System.InvalidOperationException">
		///   <para><see cref="Accept()">Accept</see> or <see cref="Deny">Deny</see> method 
		/// has already been called in this request.</para>
		/// </exception>
		public void Deny() {
			if (IsAccepted != null) {
				throw new System.InvalidOperationException(global::fb.fq(30066));
			}
			IsAccepted = false;
			session.RejectChannel(info);
		}

		/// <summary>
		/// Gets whether the request was accepted (<see langword="true" />), denied (<see langword="false" />) or not decided yet (<see langword="null" />).
		/// </summary>
		internal bool? IsAccepted
        {
            get { return accepted; }
            private set { accepted = value; }
        }

        internal SshChannelOpenRequestEventArgs(SshSession session, SshForwardingHandle handle, SshChannelOpenInfo info) {
			this.session = session;
			Handle = handle;
			this.info = info;
		}
	}
}
