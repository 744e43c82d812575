namespace grcdc
{
	/// <summary>
	/// Abstract user authentication method.
	/// </summary>
	internal abstract class AuthenticationMethod
	{
		/// <summary>No authentication.</summary>
		public const string None = "none";

		/// <summary>Keyboard-interactive authentication.</summary>
		public const string KeyboardInteractive = "keyboard-interactive";

		/// <summary>Password authentication.</summary>
		public const string Password = "password";

		/// <summary>Publickey authentication.</summary>
		public const string PublicKey = "publickey";

		/// <summary>GSSAPI with MIC Authentication.</summary>
		public const string GssapiWithMic = "gssapi-with-mic";

		/// <summary>
		/// Returns a bool for each request. GetResponse gives the reply to send.
		/// </summary>
		public abstract bool ProcessRequest(pxzqr requester, zrlhz request);

		public abstract absit GetResponse();

		public virtual void Finish()
		{
		}

		/// <summary>
		/// Null by default. Methods that know the user override this.
		/// </summary>
		public virtual string UserName
		{
			get
			{
				return null;
			}
		}
	}
}
