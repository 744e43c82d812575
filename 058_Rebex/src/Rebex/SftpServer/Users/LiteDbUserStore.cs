/*
 * Stores users as BSON documents in a LiteDB collection named "User" through LiteDbStoreBase,
 * converting each User to a document and back with user2document and document2user. Name lookups
 * run through TryGetUser, which the indexer, Delete and Update build on. Add checks for an
 * existing name and inserts while holding a lock on the collection object, so two Add calls cannot
 * interleave between the check and the insert. Delete passes the loaded user to the onDelete
 * callback before removing its document.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using LiteDB;
using Rebex.SftpServer.Config;
using Rebex.SftpServer.Config.RuntimeConfig;
using RuntimeConfig = Rebex.SftpServer.Config.RuntimeConfig;

namespace Rebex.SftpServer.Users
{
	/// <summary>
	/// Introduces a user store based on LiteDB mini NoSql database.<br/>
	/// It's an internal class. It's used to store SftpServerAPI users into LiteDB.
	/// </summary>
	[SuppressMessage("CodeQuality", "IDE0051:Remove unused private members", Justification = "Invoked by LiteDB")]
	[SuppressMessage("Style", "IDE0060:Remove unused parameter", Justification = "Required by LiteDB")]
	public class LiteDbUserStore : LiteDbStoreBase, IUserStore
	{
		internal const string CollectionNameDefault = "User";
		private readonly Action<User> _onDelete;

		/// <summary>
		/// Opens the store in the default collection of the database.
		/// </summary>
		/// <param name="database">Database holding the users.</param>
		/// <param name="onDelete">Called with each user before it is deleted, or null.</param>
		public LiteDbUserStore(ILiteDatabase database, Action<User> onDelete = null) : base(database, CollectionNameDefault)
		{
			// A no-op callback replaces null, so Delete can call _onDelete without checking for
			// null.
			_onDelete = onDelete ?? (_ => { });
		}

		/// <inheritdoc />
		/// <exception cref="KeyNotFoundException">When user is not found, this exception is thrown</exception>
		public User this[string username]
		{
			get
			{
				if (!TryGetUser(username, out var user))
				{
					throw new KeyNotFoundException("User '" + username + "' not found");
				}

				return user;
			}
		}

		/// <summary>
		/// Gets the number item tracked by the store
		/// </summary>
		public int Count()
		{
			return m_collection.Count();
		}

		/// <summary>
		/// Determines if user with the given username exists.
		/// </summary>
		/// <param name="username">User name to search - case insensitive.</param>
		/// <returns><code>true</code> if user exists, otherwise <code>false</code>.</returns>
		public bool Exists(string username)
		{
			return m_collection.Exists(GetWhereClause(username));
		}

		/// <inheritdoc />
		public void Add(User user)
		{
			var collection = m_collection;

			// Only Add takes this lock. Delete and Update read and write without it, so the lock
			// guards duplicate inserts and nothing else.
			lock (collection)
			{
				if (Exists(user.Username))
				{
					throw new InvalidOperationException("User '" + user.Username + "' already exists");
				}

				var document = user2document(user);
				m_collection.Insert(document);
			}
		}

		/// <inheritdoc />
		public IReadOnlyCollection<User> List()
		{
			return m_collection.FindAll().Select(document2user).ToList().AsReadOnly();
		}

		/// <inheritdoc />
		public bool TryGetUser(string username, [NotNullWhen(true)] out User? user)
		{
			var document = m_collection.FindOne(GetWhereClause(username));
			// When no document matches, user is null and the method returns false.
			user = document is null ? null : document2user(document);
			return user is not null;
		}

		/// <inheritdoc />
		public bool Delete(string username)
		{
			if (!TryGetUser(username, out var user))
				return false;

			// The callback runs before removal. If it throws, the exception leaves Delete and the
			// document stays in the collection.
			_onDelete(user);
			// Deletion is keyed by the username loaded from the store, not by the argument the
			// caller passed.
			return m_collection.Delete(new BsonValue(user.Username));
		}

		/// <inheritdoc />
		public void Update(User user)
		{
			if (!TryGetUser(user.Username, out var oldUserLoaded))
				throw userNotFound();

			// Copies the stored name onto the caller's User object, which changes that object, so
			// the update targets the existing document even if the lookup matched a name written
			// differently.
			user.Username = oldUserLoaded.Username;
			var document = user2document(user);
			if (!m_collection.Update(document))
				throw userNotFound();

			return;

			// The local function captures user, so its message shows the stored name once the
			// assignment above has run.
			System.Exception userNotFound() => new InvalidOperationException(("User '" + user.Username + "' doesn't exist"));
		}

		internal static BsonDocument user2document(User user)
		{
			var document = new BsonDocument();
			document[UsernameAttr] = user.Username;

			document[PasswordAttr] = user.HashString;
			// Keys are serialized with the global BsonMapper. document2keys reverses this with
			// ToObject.
			document[KeysAttr] = new BsonArray(user.Keys.Select(x => BsonMapper.Global.ToDocument(x)));
			document[MappingsAttr] = new BsonArray(user.PathMappings.Select(x => new BsonDocument
			{
				[MappingsAttrPhysicalPath] = x.PhysicalPath,
				[MappingsAttrVirtualPath] = x.VirtualPath,
				[MappingsAttrFlags] = (int)x.FileAccess,
			}));
			document[ImpersonateAttr] = user.Impersonate;
			// Enums are stored as integers. document2user reads them back through defaultIfNull.
			document[AuthAttr] = (int)user.PasswordAuth;
			document[PasswordAuthAttr] = (int)user.PasswordAuthMode;
			document[SshAuthAttr] = (int)user.PublicKeyAuth;
			document[RolesAttr] = new BsonArray(user.Roles.Select(x => new BsonValue(x)));
			document[DomainAttr] = user.WindowsAccount;

			return document;
		}

		internal static User document2user(BsonDocument document)
		{
			var user = new User
			{
				Username = (string)document[UsernameAttr],
				Impersonate = !document[ImpersonateAttr].IsNull && document[ImpersonateAttr].AsBoolean,
				Keys = document[KeysAttr].map(x => document2keys(x.AsDocument)),
				PasswordAuth = document[AuthAttr].defaultIfNull(AuthenticationMode.Enabled),
				PathMappings = document[MappingsAttr].map(x => document2mapping(x.AsDocument)),
				PasswordAuthMode = document[PasswordAuthAttr].defaultIfNull(PasswordAuthMode.Local),
				PublicKeyAuth = document[SshAuthAttr].defaultIfNull(AuthenticationMode.Enabled),
				WindowsAccount = (string)document[DomainAttr],
				Roles = document[RolesAttr].map(x => x.AsString).ToList(),
			};

			// The hash string is set after the initializer, and a null stored value stays null.
			user.HashString = (string?)document[PasswordAttr];

			return user;
		}

		internal static PublicKeySection document2keys(BsonDocument document)
		{
			return BsonMapper.Global.ToObject<PublicKeySection>(document);
		}

		internal static RuntimeConfig.PathMapping document2mapping(BsonDocument document)
		{
			return new RuntimeConfig.PathMapping
			{
				PhysicalPath = (string)document[MappingsAttrPhysicalPath],
				VirtualPath = (string)document[MappingsAttrVirtualPath],
				FileAccess = (FileAccessRights)document[MappingsAttrFlags].AsInt32,
			};
		}
	}
}
