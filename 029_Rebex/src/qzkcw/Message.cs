namespace qzkcw
{
	/// <summary>
	/// Connection warning.
	/// </summary>
	/// <threadsafety static="true" instance="false"/>
	public class SshWarningEventArgs : System.EventArgs
	{
		private readonly string message;

		/// <summary>
		/// Gets the warning message.
		/// </summary>
		/// <value>A string containing the warning message.</value>
		public string Message => this.message;

		/// <summary>
		/// Initializes a new instance of the <see cref="SshWarningEventArgs"/> class.
		/// </summary>
		/// <param name="message">Warning message.</param>
		public SshWarningEventArgs(string message) { this.message = message; }
	}

	/// <summary>
	/// Server validation data.
	/// </summary>
	public class SshServerValidationEventArgs : System.EventArgs
	{
		// fingerprint of the server key
		private readonly iwqig fingerprint;

		// public key of the server
		private readonly biiou serverKey;

		// name of the server (null if unknown or not specified)
		private readonly string serverName;

		/// <summary>
		/// False until a handler sets it, so a server key is refused unless explicitly accepted.
		/// </summary>
		private bool accept;

		/// <summary>
		/// Gets the fingerprint of the server public key.
		/// </summary>
		/// <value>An <see cref="iwqig"/> value.</value>
		/// <seealso cref="ServerKey"/>
		/// <seealso cref="Accept"/>
		public iwqig Fingerprint => this.fingerprint;

		/// <summary>
		/// Gets the public key of the server.
		/// </summary>
		/// <value>A <see cref="biiou"/> object or a null reference (Nothing in Visual Basic).</value>
		/// <seealso cref="Fingerprint"/>
		/// <seealso cref="Accept"/>
		public biiou ServerKey => this.serverKey;

		// name of the server, null if unknown
		internal string ServerName => this.serverName;

		/// <summary>
		/// Gets or sets a value determining whether the key is accepted.
		/// </summary>
		/// <value>True if the server is accepted, or False if refused.</value>
		/// <seealso cref="Fingerprint"/>
		/// <seealso cref="ServerKey"/>
		public bool Accept { get { return this.accept; } set { this.accept = value; } }

		/// <summary>
		/// With only a fingerprint, ServerKey stays null; with a key, the fingerprint is always
		/// taken from it.
		/// </summary>
		public SshServerValidationEventArgs(biiou serverKey) : this(serverKey, null) { }

		public SshServerValidationEventArgs(iwqig fingerprint) { this.fingerprint = fingerprint; }

		internal SshServerValidationEventArgs(biiou serverKey, string serverName)
		{
			this.serverKey = serverKey;
			this.fingerprint = serverKey.cozpe;
			this.serverName = serverName;
		}
	}

	/// <summary>
	/// Keyboard Interactive authentication request.
	/// </summary>
	/// <threadsafety static="true" instance="false"/>
	public class SshKeyboardInteractiveEventArgs : System.EventArgs
	{
		// request name
		private readonly string name;

		// instructions to the user
		private readonly string instructions;

		// request state
		private System.Nullable<bool> state;

		// questions
		private qohsj prompts;

		/// <summary>
		/// Gets the request name.
		/// </summary>
		/// <value>The request name.</value>
		/// <seealso cref="Instructions"/>
		public string Name => this.name;

		/// <summary>
		/// Gets the instructions to the user.
		/// </summary>
		/// <value>The instructions string.</value>
		/// <seealso cref="Name"/>
		public string Instructions => this.instructions;

		/// <summary>
		/// Gets or sets a value indicating whether the authentication process can continue.
		/// </summary>
		/// <value>True to continue and False to break up the authentication.</value>
		public bool Continue
		{
			get
			{
				// A reset (null) state reads as false, the same as an explicit refusal; IsReset
				// tells the two apart.
				return this.state == true;
			}

			set { this.state = new System.Nullable<bool>(value); }
		}

		internal bool IsReset { get { return !this.state.HasValue; } }
		public void Reset() { this.state = null; }

		/// <summary>
		/// Gets the prompts for the requested information.
		/// </summary>
		/// <value>A <see cref="qohsj"/> object.</value>
		public qohsj Prompts => this.prompts;

		internal SshKeyboardInteractiveEventArgs(string name, string instructions, string[] prompt, bool[] echo)
		{
			// A new request starts as refused, not reset, so doing nothing in a handler stops the
			// authentication.
			this.state = new System.Nullable<bool>(false);
			this.name = name;
			this.instructions = instructions;
			this.prompts = new qohsj(prompt, echo);
		}
	}

	/// <summary>
	/// Channel data.
	/// </summary>
	public class SshDataEventArgs : System.EventArgs
	{
		private readonly byte[] data;
		private readonly int code;

		/// <summary>
		/// Gets the data buffer.
		/// </summary>
		/// <returns>The buffer containing the data received.</returns>
		public byte[] GetData() { return this.data; }

		/// <summary>
		/// Gets the size of the received data buffer.
		/// </summary>
		/// <value>Length of the data buffer being received.</value>
		public int Length => this.data.Length;

		/// <summary>
		/// Gets the source of the received data buffer.
		/// </summary>
		/// <value>A code of the data source.</value>
		public int DataType => this.code;

		internal SshDataEventArgs(int code, byte[] buffer, int offset, int count)
		{
			this.code = code;
			// The data is copied, so the caller may reuse its buffer after the event is raised.
			this.data = new byte[count];
			System.Array.Copy(buffer, offset, this.data, 0, count);
		}
	}

	/// <summary>
	/// Contains port forwarding request data.
	/// </summary>
	public class SshPortForwardingRequestEventArgs : System.EventArgs
	{
		private ffdkz handle;
		private gjcmu info;
		private piuzj session;

		// whether the request was allowed or rejected
		private System.Nullable<bool> allowed;

		/// <summary>
		/// Gets the port forwarding request information.
		/// </summary>
		/// <value>An <see cref="ffdkz"/> containing information about the port forwarding request.</value>
		/// <remarks>Call either <see cref="Accept()"/> or <see cref="Reject()"/> to answer the request.</remarks>
		public ffdkz Handle
		{
			get { return this.handle; }
			private set { this.handle = value; }
		}

		// null until the request is accepted or rejected
		internal System.Nullable<bool> Allowed
		{
			get { return this.allowed; }
			private set { this.allowed = value; }
		}

		// accepts the request
		public qrylo Accept()
		{
			// A request may be answered only once; a second Accept or Reject call throws and the
			// session is not called again.
			if (this.Allowed.HasValue) throw new System.InvalidOperationException(fs.gh(516));
			// The state is set before calling the session, so the request stays answered even if
			// the session call throws.
			this.Allowed = new System.Nullable<bool>(true);
			return this.session.laocx(this.info);
		}

		// rejects the request
		public void Reject()
		{
			if (this.Allowed.HasValue) throw new System.InvalidOperationException(fs.gh(516));
			this.Allowed = new System.Nullable<bool>(false);
			this.session.wywfj(this.info);
		}

		internal SshPortForwardingRequestEventArgs(piuzj session, ffdkz handle, gjcmu info)
		{
			this.session = session;
			this.Handle = handle;
			this.info = info;
		}
	}
}
