using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;

namespace Rebex.SftpServer.Users
{
	/// <summary>
	/// Provides access to user store.
	/// </summary>
	/// <remarks>This interface is thread-safe.</remarks>
	public interface IUserStore
	{
		/// <summary>
		/// Indexer <code>store[username]</code> returns user based on the user name or throws <code>KeyNotFoundException</code>
		/// </summary>
		/// <param name="username">User name to search - case insensitive.</param>
		User this[string username] { get; }

		/// <summary>
		/// Gets the number item tracked by the store
		/// </summary>
		int Count();

		/// <summary>
		/// Determines if user with the given name exists.
		/// </summary>
		/// <param name="username">User name to search - case insensitive.</param>
		/// <returns><code>true</code> if user exists, otherwise <code>false</code>.</returns>
		bool Exists(string username);

		/// <summary>
		/// Adds a new user.
		/// </summary>
		/// <param name="user">User to be added.</param>
		/// <exception cref="InvalidOperationException">Thrown when user already exists.</exception>
		void Add(User user);

		/// <summary>
		/// Lists all users.
		/// </summary>
		/// <returns>Users on the server.</returns>
		IReadOnlyCollection<User> List();

		/// <summary>
		/// Tries to load the user.
		/// </summary>
		/// <param name="username">User name to search - case insensitive.</param>
		/// <param name="user">Set to user or null.</param>
		/// <returns>true if user was found and loaded.</returns>
		bool TryGetUser(string username, [NotNullWhen(returnValue: true)] out User? user);

		/// <summary>
		/// Deletes a user.
		/// </summary>
		/// <param name="username">User name to delete - case insensitive.</param>
		/// <returns><code>true</code> if user was found and deleted, <code>false</code> if user was not found</returns>
		bool Delete(string username);

		/// <summary>
		/// Updates the given user.
		/// </summary>
		/// <param name="user">User to be updated.</param>
		/// <exception cref="InvalidOperationException">Thrown when user does not exist.</exception>
		void Update(User user);
	}

}
