using System.Net;
using Rebex.SftpServer.Users;
using System;

namespace Rebex.SftpServer.Services.Authentication
{
	/// <summary>
	/// Implements <see cref="GenericCredentials"/> for password based authentication.
	/// </summary>
	public sealed class PasswordCredentials : GenericCredentials
	{
		/// <summary>
		/// Gets <see cref="AcceptedCredentials"/> indicating type of these credentials.
		/// </summary>
		public override AcceptedCredentials Type => AcceptedCredentials.Password;

		/// <summary>
		/// Gets password received from the user.
		/// </summary>
		public string Password { get; }

		/// <summary>
		/// Initializes a new instance of <see cref="PasswordCredentials"/> class.
		/// </summary>
		/// <param name="user">A <see cref="User"/> object.</param>
		/// <param name="password">Password string received from the user.</param>
		/// <param name="ipAddress">Client address received from the user.</param>
		public PasswordCredentials(User user, string password, IPAddress ipAddress)
			: base(user, ipAddress)
		{
			// An empty password is allowed here; only null is rejected.
			this.Password = password ?? throw new ArgumentNullException(nameof(password));
		}
	}
}
