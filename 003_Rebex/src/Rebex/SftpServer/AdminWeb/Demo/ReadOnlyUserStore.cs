/*
 * Wraps a user account store so that lookups, counts and listing pass through to it, while Add,
 * Update and Remove change nothing. A write raises no error, so callers notice the lost change
 * only from Remove's false result or by reading again.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;

namespace Rebex.SftpServer.AdminWeb.Demo
{
    /// <summary>User store wrapper that ignores all modifications.</summary>
    public class ReadOnlyUserStore : IUserAccountStore, IReadOnlyUserAccountStore
    {
        private readonly IUserAccountStore _store;

        public ReadOnlyUserStore(IUserAccountStore store) => _store = store ?? throw new ArgumentNullException(nameof (store));

        public UserAccount this[string username] => _store[username];

        public int Count()
        {
            return _store.Count();
        }

        public bool Contains(string username)
        {
            return _store.Contains(username);
        }

        public void Add(UserAccount user)
        {
        }

        public IReadOnlyCollection<UserAccount> GetAll()
        {
            return _store.GetAll();
        }

        /// <summary>
        /// The inner store sets user, and the attribute promises a non-null value only when the
        /// result is true.
        /// </summary>
        public bool TryGet(string username, [NotNullWhen(true)] out UserAccount user)
        {
            return _store.TryGet(username, out user);
        }

        /// <summary>
        /// Returns false even for a user that exists, which is the same result a missing name
        /// gives.
        /// </summary>
        public bool Remove(string username)
        {
            return false;
        }

        public void Update(UserAccount user)
        {
        }
    }
}
