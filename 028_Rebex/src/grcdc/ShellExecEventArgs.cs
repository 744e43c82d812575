using Rebex.Net;

namespace grcdc
{
	/// <summary>
	/// Provides data for custom shell exec event.
	/// </summary>
	public class ShellExecEventArgs : SessionEventArgs
	{
		private bool accepted;
		private string request;
		private string command;
		private string message;


		/// <summary>
		/// Accepted starts as false, so a request is declined unless Accept is called.
		/// </summary>
		internal bool Accepted
		{
			get { return accepted; }
			set { accepted = value; }
		}

		public string Request
		{
			get { return request; }
            private set { request = value; }
		}

		public string Command
		{
			get { return command; }
            private set { command = value; }
		}

		/// <summary>
		/// Gets or sets return message.
		/// </summary>
		public string ReturnMessage
		{
			get { return message; }
			// The return message is left null unless a handler sets it.
			set { message = value; }
		}



		/// <summary>
		/// Accepts the request.
		/// </summary>
		public void Accept()
		{
			Accepted = true;
		}



		/// <summary>
		/// Declines the request.
		/// </summary>
		public void Decline()
		{
			Accepted = false;
		}


		//---internal----------------


		internal ShellExecEventArgs(string protocol, csecb server, xgqgk reason, string request, string command)
			: base(protocol, server, reason)
		{
			// Request and Command are fixed when the event data is built; handlers can only read
			// them.
			this.Request = request;
			this.Command = command;
		}
	}
}
