/*
 * Wraps a users store so lookups, counts and listings pass through, while changes are ignored: Add
 * and Update do nothing and Remove reports false, so users never change through this wrapper.
 */
using System;
using System.Collections.Generic;
using Rebex.SftpServer.Config;

namespace Rebex.SftpServer.AdminWeb.Controllers.Api.QuickSetup {
	public class ReadOnlyUsersStore : IUsersStore, IUsersCollection {
		private readonly IUsersStore store;

		public ReadOnlyUsersStore(IUsersStore store) => this.store = store ?? throw new ArgumentNullException(nameof(store));

		public UserConfiguration this[string username] {
			get => this.store[username];
		}

		public int Count() {
			return this.store.Count();
		}

		public bool Contains(string username) {
			return this.store.Contains(username);
		}

		public void Add(UserConfiguration user) {
		}

		public IReadOnlyCollection<UserConfiguration> GetAll() {
			return this.store.GetAll();
		}

		public bool TryGet(string username, out UserConfiguration user) {
			return this.store.TryGet(username, out user);
		}

		public bool Remove(string username) {
			// Reports false even for a user that Contains would find.
			return false;
		}

		public void Update(UserConfiguration user) {
		}
	}
}
