namespace krqyc
{
    using System.Diagnostics;

    /// <summary>
    /// Describes an authenticated user.
    /// </summary>
    public class AuthenticatedUserInfo
    {
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private readonly UserItem? user;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private readonly ConnectionDetails? connection;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private readonly AuthenticationSource? source;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private readonly AccountKind accountKind;

        /// <summary>
        /// Constructs an instance of <see cref="AuthenticatedUserInfo"/>
        /// </summary>
        /// <param name="user">User configuration</param>
        /// <param name="source">Authentication source</param>
        /// <param name="accountKind">Kind of the account</param>
        /// <param name="connection">Connection details</param>
        public AuthenticatedUserInfo(UserItem? user, AuthenticationSource? source, AccountKind accountKind, ConnectionDetails? connection)
        {
            // Every reference argument may be null; only the account kind is always set.
            this.accountKind = accountKind;
            this.user = user;
            this.source = source;
            this.connection = connection;
        }

        /// <summary>
        /// Returns the user configuration
        /// </summary>
        public UserItem? User => this.user;

        /// <summary>
        /// Returns the connection details
        /// </summary>
        public ConnectionDetails? Connection => this.connection;

        /// <summary>
        /// Returns the authentication source
        /// </summary>
        public AuthenticationSource? Source => this.source;

        /// <summary>
        /// Returns the kind of the account
        /// </summary>
        public AccountKind AccountKind => this.accountKind;
    }
}
