namespace Rebex.Net.Servers {
    using System.Collections.Generic;

    /// <summary>
    /// A rule collection.
    /// </summary>
    public class ServerRuleCollection : RuleCollectionBase<ServerRule> {
        /// <summary>
        /// Initializes a new instance of the <see cref="ServerRuleCollection"/> class.
        /// </summary>
        /// <param name="backing"></param>
        internal ServerRuleCollection(IDictionary<string, IServerRule> backing)
            : base(backing) {
        }

        /// <summary>
        /// Turns an external IServerRule into the ServerRule this collection stores.
        /// </summary>
        internal override ServerRule Internalize(IServerRule rule) {
            return ServerRule.Internalize(rule);
        }

        /// <summary>
        /// Creates a server rule from custom parameters
        /// </summary>
        /// <param name="user">User name.</param>
        /// <param name="password">Password for the specified user.</param>
        public ServerRule Add(string user, string password) {
            // Both nulls are strings, so this resolves to the path/access overload and gets
            // FileToService as its direction.
            return Add(user, password, null, null);
        }

        /// <summary>
        /// Creates a server rule from custom parameters
        /// </summary>
        /// <param name="user">User name.</param>
        /// <param name="password">Password for the specified user.</param>
        /// <param name="path">Absolute local path to the file system.</param>
        public ServerRule Add(string user, string password, string path) {
            // FileToService is the default direction for every overload that does not take one.
            return Add(user, password, path, null, SetDirection.FileToService);
        }

        /// <summary>
        /// Creates a server rule from custom parameters
        /// </summary>
        /// <param name="user">User name.</param>
        /// <param name="password">Password for the specified user.</param>
        /// <param name="direction">Rule translation direction.</param>
        public ServerRule Add(string user, string password, SetDirection direction) {
            return Add(user, password, null, null, direction);
        }

        /// <summary>
        /// Creates a server rule from custom parameters
        /// </summary>
        /// <param name="user">User name.</param>
        /// <param name="password">Password for the specified user.</param>
        /// <param name="path">Absolute local path to the file system.</param>
        /// <param name="direction">Rule translation direction.</param>
        public ServerRule Add(string user, string password, string path, SetDirection direction) {
            return Add(user, password, path, null, direction);
        }

        /// <summary>
        /// Creates a server rule from custom parameters
        /// </summary>
        /// <param name="user">User name.</param>
        /// <param name="password">Password for the specified user.</param>
        /// <param name="path">Absolute local path to the file system.</param>
        /// <param name="access">Access rights rank.</param>
        public ServerRule Add(string user, string password, string path, string access) {
            return Add(user, password, path, access, SetDirection.FileToService);
        }

        /// <summary>
        /// Creates a server rule from custom parameters
        /// </summary>
        /// <param name="user">User name.</param>
        /// <param name="password">Password for the specified user.</param>
        /// <param name="path">Absolute local path to the file system.</param>
        /// <param name="access">Access rights rank.</param>
        /// <param name="direction">Rule translation direction.</param>
        internal ServerRule Add(string user, string password, string path, string access, SetDirection direction) {
            // The rule is added to the shared backing table before it is returned, so callers get
            // a live entry. Changing it afterwards affects the server.
            ServerRule rule = new ServerRule(user, password, path, access, direction);
            Add(rule);
            return rule;
        }
    }
}
