namespace krqyc
{
using System;
    using System.Diagnostics;
    using System.Net;

    using Rebex.SftpServer.Authorization;

    /// <summary>
    /// Authorization context for connected account.
    /// </summary>
    public sealed class UserAccountAuthorizationContext : AuthorizationContext
    {
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private readonly string username;

        /// <summary>
        /// Constructs an instance of <see cref="UserAccountAuthorizationContext"/>
        /// </summary>
        /// <param name="config">Connected user configuration</param>
        /// <param name="username">Connected username</param>
        /// <param name="address">Client address</param>
        public UserAccountAuthorizationContext(UserItem config, string username, IPAddress address)
            : base(config, address)
            => this.username = username ?? throw new ArgumentNullException(nameof(username));

        /// <summary>
        /// Returns connected client's username
        /// </summary>
        public string Username => this.username;

        /// <inheritdoc/>
        public override AccountKind AccountKind => AccountKind.UserAccount;
    }
}
