using System;
using System.Diagnostics;
using System.Net;
using Rebex.SftpServer.Users;

namespace Rebex.SftpServer.Services.Authentication
{
	/// <summary>
	/// Base object for all types of credentials.
	/// </summary>
	public abstract class GenericCredentials
	{
		[DebuggerBrowsable(DebuggerBrowsableState.Never)] private readonly User user;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)] private readonly IPAddress ipAddress;

		/// <summary>
		/// Gets type of the credentials.
		/// </summary>
		public abstract AcceptedCredentials Type { get; }

		/// <summary>
		/// Initializes a new instance of <see cref="GenericCredentials"/> class.
		/// </summary>
		/// <param name="user">User to who these credentials belongs.</param>
		/// <param name="clientAddress"><see cref="IPAddress"/> of the client.</param>
		protected GenericCredentials(User user, IPAddress clientAddress)
		{
			// Both values are required because GetDescription formats them into every log line
			// written during validation.
			this.user = user ?? throw new ArgumentNullException(nameof(user));
			this.ipAddress = clientAddress ?? throw new ArgumentNullException(nameof(clientAddress));
		}

		/// <summary>
		/// Gets <see cref="IPAddress"/> of the client.
		/// </summary>
		public IPAddress ClientAddress
		{
			get { return ipAddress; }
		}

		/// <summary>
		/// Gets user to whom these credentials belongs.
		/// </summary>
		public User User
		{
			get { return user; }
		}

		/// <summary>
		/// Returns user description.
		/// $username ($address)
		/// </summary>
		/// <returns>Description of the user.</returns>
		public string GetDescription()
		{
			return $"{User.Username} ({ClientAddress})";
		}

		/// <summary>
		/// Creates a new instance of <see cref="GenericCredentials" />.
		/// </summary>
		/// <param name="creds">The credentials received from the user.</param>
		/// <param name="user">The user whose credentials belongs.</param>
		/// <returns>New instance of class which implements <see cref="GenericCredentials"/>.</returns>
		public static GenericCredentials Create(UIC creds, User user)
		{
			// Password is checked before the public key, so when both are set the result is always
			// password credentials; only a null field counts as absent, so an empty password still
			// yields password credentials.
			if (creds.Password != null)
			{
				// RemoteEndPoint is passed where an IPAddress is expected; the base constructor
				// rejects null, so a creds object without it throws here.
				return new PasswordCredentials(user, creds.Password, creds.RemoteEndPoint);
			}
			if (creds.PublicKey != null)
			{
				return new PublicKeyCredentials(user, creds.PublicKey, creds.RemoteEndPoint);
			}

			// should never happen
			throw new NotSupportedException();
		}
	}
}
