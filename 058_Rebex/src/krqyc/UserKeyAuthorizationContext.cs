namespace krqyc
{
using System;
    using System.Diagnostics;
    using System.Net;

    using Rebex.SftpServer.Authorization;

    /// <summary>
    /// Authorization context for connected account.
    /// </summary>
    public sealed class UserKeyAuthorizationContext : AuthorizationContext
    {
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private readonly PublicKey publicKey;

        /// <summary>
        /// Constructs an instance of <see cref="UserKeyAuthorizationContext"/>
        /// </summary>
        /// <param name="config">Connected user configuration</param>
        /// <param name="publicKey">Connected user's public key</param>
        /// <param name="address">Client address</param>
        public UserKeyAuthorizationContext(UserItem config, PublicKey publicKey, IPAddress address)
            : base(config, address)
            => this.publicKey = publicKey ?? throw new ArgumentNullException(nameof(publicKey));

        /// <summary>
        /// Returns connected client's public key
        /// </summary>
        public PublicKey PublicKey => this.publicKey;

        /// <inheritdoc/>
        public override AccountKind AccountKind => AccountKind.UserKeyAccount;
    }
}
