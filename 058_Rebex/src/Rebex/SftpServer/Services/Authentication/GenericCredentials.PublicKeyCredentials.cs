using System;
using System.Net;
using Rebex.SftpServer.Users;

namespace Rebex.SftpServer.Services.Authentication
{
	/// <summary>
	/// Implements <see cref="GenericCredentials"/> for SSH public key based authentication.
	/// </summary>
	public sealed class PublicKeyCredentials : GenericCredentials
	{
		/// <summary>
		/// Gets <see cref="AcceptedCredentials"/> representing types of these credentials.
		/// </summary>
		public override AcceptedCredentials Type => AcceptedCredentials.PublicKey;

		/// <summary>
		/// Gets the public key received from the user.
		/// </summary>
		public RebexSshKey PublicKey { get; }

		/// <summary>
		/// Inits a new instance of <see cref="PublicKeyCredentials"/> class.
		/// </summary>
		/// <param name="user">A <see cref="User"/> object.</param>
		/// <param name="publicKey">Public key received from the user.</param>
		/// <param name="ipAddress">Client address received from the user.</param>
		public PublicKeyCredentials(User user, RebexSshKey publicKey, IPAddress ipAddress)
			: base(user, ipAddress)
		{
			// The key must not be null because validation reads its fingerprint and compares it
			// with stored keys.
			PublicKey = publicKey ?? throw new ArgumentNullException(nameof(publicKey));
		}
	}
}
