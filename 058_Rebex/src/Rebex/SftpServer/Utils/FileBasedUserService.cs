using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading;
using LiteDB;
using Rebex.SftpServer.Users;

#nullable disable

namespace Rebex.SftpServer.Utils
{
	/// <summary>
	/// Implements <see cref="IUserLocator"/> for file based user database (using LiteDB).
	/// </summary>
	public class FileBasedUserService : UserLockBase, IUserLocator, IDisposable, IUserLoginHistoryService
	{
		/// <summary>
		/// Initializes a new instance of <see cref="FileBasedUserService"/>.
		/// </summary>
		/// <param name="userfileName">File name of the user database file.</param>
		/// <exception cref="ArgumentNullException"><paramref name="userfileName"/> is <see langword="null"/>.</exception>
		/// <exception cref="UnauthorizedAccessException">Access to <paramref name="userfileName"/> is denied.</exception>
		public FileBasedUserService(string userfileName)
		{
			db = new LiteDatabase(userfileName ?? throw new ArgumentNullException(nameof(userfileName)));
			// Enums are stored as their int values, so renumbering an enum member changes how
			// existing records read back.
			db.Mapper.ResolveMember = (type, member, mapper) =>
			{
				if (mapper.DataType.IsEnum)
				{
					mapper.Serialize = (i, a) => new BsonValue((int)i);
					mapper.Deserialize = (i, a) => Enum.ToObject(mapper.DataType, (int)i);
				}
			};

			dt = db.GetCollection<User>();

			_ulh = db.GetCollection<UserLoginHistory>();

			try
			{
				// Index migration runs under the engine write lock so no other write sees the
				// collections while indexes are dropped and rebuilt.
				using (db.Engine.Locker.Write())
				{
					MigrateDatabase();
				}
			}
			catch (UnauthorizedAccessException uae)
			{
				uae.Log("Unable to access the user database file");
				throw;
			}
			catch
			{
				db.Dispose();
				throw;
			}
		}
		private const string UsernameIndexName = "ix_Username";
		/// <summary>
		/// The index is on the lowercased _id, so usernames are unique and looked up without regard
		/// to case.
		/// </summary>
		private const string UsernameIndexExpr = "LOWER($._id)";
		/// <summary>
		/// Gets user with given username.
		/// </summary>
		/// <param name="username">Username of the user.</param>
		/// <returns>A <see cref="User"/> object.</returns>
		User IUserLocator.this[string username] => Get(username);

		/// <summary>
		/// Inserts a user into the db.
		/// </summary>
		/// <param name="user">A <see cref="User"/> object.</param>
		public void Insert(User user)
		{
			// The lock makes the exists check and insert one step for this instance, so two
			// concurrent inserts of the same name cannot both pass the check.
			lock (dt)
			{
				if (Exists(user.Username))
				{
					throw new InvalidOperationException("User already exists")
						.Log("User '{Username}' already exists", user.Username);
				}

				dt.Insert(user);
			}
		}

		/// <summary>
		/// Gets all usernames in the database.
		/// </summary>
		/// <returns>A <see cref="IReadOnlyCollection{T}"/>.</returns>
		public IReadOnlyCollection<User> GetAll() => new ReadOnlyCollection<User>(dt.FindAll().ToList());

		/// <summary>
		/// Gets count of records in the database.
		/// </summary>
		/// <returns>Returns number of records.</returns>
		public int Count() => dt.Count();

		/// <summary>
		/// Gets a user from the database.
		/// </summary>
		/// <param name="username">Username of the user.</param>
		/// <returns>A <see cref="User"/> instance.</returns>
		/// <exception cref="KeyNotFoundException">No user found with specified <paramref name="username"/>.</exception>
		public User Get(string username)
		{
			if (!TryGet(username, out var user)) throw new KeyNotFoundException();

			return user;
		}

		/// <summary>
		/// Gets a user from the database.
		/// </summary>
		/// <param name="username">Username of the user.</param>
		/// <param name="user">A <see cref="User"/> or <see langword="null"/> if the user was not found.</param>
		/// <returns><see langword="true"/> if the user was found.</returns>
		public bool TryGet(string username, out User user)
		{
			user = dt.FindOne(CmpName(username));
			return user != null;
		}

		/// <summary>
		/// Delete user with given username.
		/// </summary>
		/// <param name="username">Username of the user to delete.</param>
		/// <returns><see langword="true"/> if the user was deleted.</returns>
		public bool Delete(string username)
		{
			if(!TryGet(username, out var u)) return false;

			// Login history shares the username as its key and is removed with the user.
			_ulh.Delete(u.Username);

			return dt.Delete(u.Username);
		}

		/// <summary>
		/// Updates the user in database.
		/// </summary>
		/// <param name="user">User to update.</param>
		/// <exception cref="InvalidOperationException">User could not be updated.</exception>
		public void Update(User user)
		{
			if(!TryGet(user.Username, out var old))
			{
				throw MakeUpdateFailedException(user);
			}

			// The stored spelling of the name is kept, since the lookup ignores case but the
			// update matches on the exact _id.
			user.Username = old.Username;

			if(!dt.Update(user))
			{
				throw MakeUpdateFailedException(user);
			}
		}

		/// <summary>
		/// Checks if user exists in the database.
		/// </summary>
		/// <param name="username">Username of the user to check.</param>
		/// <returns><see langword="true"/> when that user exists.</returns>
		public bool Exists(string username)
		{
			return dt.Exists(CmpName(username));
		}

		/// <summary>
		/// Disposes the instance.
		/// </summary>
		public void Dispose()
		{
			// Exchange makes Dispose safe to call twice; the second call sees null and does
			// nothing.
			var db = Interlocked.Exchange(ref this.db, null);
			db?.Dispose();
		}

		private void MigrateDatabase()
		{
			EnsureUsernameIndex(dt, UsernameIndexName, UsernameIndexExpr);
			EnsureUsernameIndex(_ulh, UsernameIndexName, UsernameIndexExpr);
		}

		private void EnsureUsernameIndex<T>(LiteCollection<T> collection, string indexName, string indexExpr, bool unique = true)
		{
			var keptIndexes = new[] { indexName };
			var indexes = collection.GetIndexes().ToArray();

			// Every index other than the kept one and the built-in _id index is dropped.
			foreach (var index in indexes.Where(i => !keptIndexes.Contains(i.Field) && i.Field != "_id"))
			{
				collection.DropIndex(index.Field);
			}
			var oldIndex = indexes.SingleOrDefault(i => i.Field == indexName);

			// An index with the same name but a different expression is dropped and rebuilt.
			if (oldIndex != null && oldIndex.Expression == indexExpr)
			{
				return;
			}

			if (oldIndex != null)
			{
				collection.DropIndex(oldIndex.Field);
			}

			collection.EnsureIndex(indexName, indexExpr, unique);
		}

		private static Query CmpName(string username)
			=> Query.EQ(UsernameIndexName, username.ToLowerInvariant());
		private UserLoginHistory GetOrCreateWithoutLock(string username)
			=> _ulh.FindOne(CmpName(username)) ?? new UserLoginHistory(username);

		UserLoginHistory IUserLoginHistoryService.GetLoginHistory(string username) => GetOrCreateWithoutLock(username);
		IReadOnlyCollection<UserLoginHistory> IUserLoginHistoryService.GetAllHistories() => _ulh.FindAll().ToArray();

		UserLoginHistory IUserLoginHistoryService.UpdateLoginHistory(string username, Func<UserLoginHistory, UserLoginHistory> transformValue)
		{
			using (db.Engine.Locker.Write())
			{
				var old = GetOrCreateWithoutLock(username);
				var lh = transformValue(old);
				// The transform must return a history; returning the same instance means no change
				// and skips the write.
				if (lh == null) throw new InvalidOperationException();
				if (!ReferenceEquals(old, lh))
				{
					_ulh.Upsert(lh);
				}
				return lh;
			}
		}

		private static Exception MakeUpdateFailedException(User user) => new InvalidOperationException("User could not be updated")
			.Log("User '{Username}' could not be updated", user.Username);
		private readonly LiteCollection<User> dt;
		private readonly LiteCollection<UserLoginHistory> _ulh;
		private LiteDatabase db;
	}
}
