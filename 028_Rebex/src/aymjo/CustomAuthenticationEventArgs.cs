/*
 * Holds one custom authentication parameter and value for a user, passed to event handlers, which
 * record their decision through Accept or Reject and may set a response message.
 */
using Rebex.Net.Servers;

namespace aymjo
{
	internal class CustomAuthenticationEventArgs : AuthenticationBaseEventArgs
	{
		internal bool IsAccepted { get; set; }

		public string Parameter { get; private set; }

		public string Value { get; private set; }

		public string ResponseMessage { get; set; }

		public void Accept()
		{
			this.IsAccepted = true;
		}

		public void Reject()
		{
			this.IsAccepted = false;
		}

		internal CustomAuthenticationEventArgs(string userName, ServerSession session, ServerUserCollection users, string parameter, string value) : base(userName, session, users)
		{
			this.Parameter = parameter;
			this.Value = value;
		}
	}
}
