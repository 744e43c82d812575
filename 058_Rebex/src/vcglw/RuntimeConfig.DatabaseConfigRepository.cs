/*
 * Persists SFTP users in LiteDB as hand-built BsonDocuments and rebuilds them on read. Lookups go
 * by username through ById. Add refuses duplicates, Update requires the user to be stored already,
 * and Remove runs the removal callback given at construction before it deletes the document. The
 * nested Serializer fixes the stored shape: password hashes pass through PasswordHashFormatter,
 * public keys are stored as base64 plus a fingerprint, path mappings and enum settings are stored
 * as integers, and the shell restriction is an optional subdocument. Defaults fill in enum
 * settings that a stored document lacks.
 */
using NotNullAttribute = JetBrains.Annotations.NotNullAttribute;
using System;
using System.Collections.Generic;
using System.Linq;
using JetBrains.Annotations;
using LiteDB;
using Rebex.SftpServer;
using Rebex.SftpServer.Terminal;
using Rebex.SftpServer.Users;
using PathMapping = Rebex.SftpServer.Config.RuntimeConfig.PathMapping;

namespace vcglw
{
	public partial class UserRepository: Repository<BsonDocument>, IUserRepository, IUserLookup
	{
		/// <summary>
		/// Invoked with the found user before its document is deleted.
		/// </summary>
		private readonly Action<User> removedUsersAction;


		public static UserRepository Create([NotNull] LiteDatabase database, Action<User> onRemove)
		{
			var repo = new UserRepository(database, onRemove);
			using (repo.writeLocker.Invoke())
			{
				repo.EnsureIndices();
				return repo;
			}
		}


		/// <summary>
		/// Unlike TryGet, the indexer throws KeyNotFoundException for an unknown username.
		/// </summary>
		public User this[string username] => this.TryGet(username, out var user) ? user! : throw new KeyNotFoundException($"User '{username}' not found");


		public int Count() => collection.Count();
		public bool Exists(string username) => collection.Exists(ById(username));

		
		public void Add(User user)
		{
			// Locking on the collection keeps the existence check and the insert together against
			// other callers that lock the same object.
			lock (this.collection)
			{
				// UiLog.Error logs and returns the exception, which is then thrown.
				if (Exists(user.Username))
					throw UiLog.Error(new InvalidOperationException("User already exists"), "User '{Username}' already exists", user.Username);

				var doc = Serializer.Serialize(user);
				collection.Insert(doc);
			}
		}

		/// <summary>
		/// Materialized into a list, so the result is a snapshot that later writes do not change.
		/// </summary>
		public IReadOnlyCollection<User> Get() => this.collection.FindAll()
			.Select(Serializer.Deserialize)
			.ToList()
			.AsReadOnly();

		public bool TryGet(string username, out User? user)
		{
			var doc = collection.FindOne(ById(username));
			user = doc == null ? null : Serializer.Deserialize(doc);
			return user != null;
		}

		public bool Remove(string username)
		{
			if (!TryGet(username, out var user))
				return false;

			// The callback runs first; if it throws, the user document is left in place. The
			// return value is whether Delete removed a document.
			this.removedUsersAction(user!);
			return this.collection.Delete(new BsonValue(user!.Username));
		}

		public void Update(User user)
		{
			// A user that is no longer stored is reported as a concurrent modification.
			if (!TryGet(user.Username, out var originalUserFromDb))
				throw CreateConcurrentModificationError();
			// The stored username is copied onto the passed user before serializing.
			user.Username = originalUserFromDb!.Username;
			var doc = Serializer.Serialize(user);
			// Update returns false when no document matched, which gives the same error.
			if (!this.collection.Update(doc))
				throw CreateConcurrentModificationError();

			Exception CreateConcurrentModificationError() =>
				UiLog.Error(new InvalidOperationException("User could not be updated"), "User '{Username}' could not be updated", user.Username);
		}


		public static class Serializer
		{
			/// <summary>
			/// Enum settings are written as integers, and a null password hash becomes a BSON null.
			/// </summary>
			public static BsonDocument Serialize(User user)
			{
				return new BsonDocument
				{
					[nameof(User.Username)] = new BsonValue(user.Username),
					[nameof(User.PasswordHash)] = new BsonValue(user.PasswordHash == null ? null : PasswordHashFormatter.Format(user.PasswordHash)),
					[nameof(User.PublicKeys)] = new BsonArray(user.PublicKeys.Select(SerializePublicKey)),
					[nameof(User.Mappings)] = new BsonArray(user.Mappings.Select(SerializeMapping)),
					[nameof(User.IsRootDirectoryEnabled)] = new BsonValue(user.IsRootDirectoryEnabled),
					[nameof(User.AuthenticationMode)] = new BsonValue((int) user.AuthenticationMode),
					[nameof(User.PasswordAuth)] = new BsonValue((int) user.PasswordAuth),
					[nameof(User.PublicKeyAuthentication)] = new BsonValue((int) user.PublicKeyAuthentication),
					[nameof(User.AuthorizedKeys)] = new BsonArray(user.AuthorizedKeys.Select(_ => new BsonValue(_))),
					[nameof(User.RootDirectory)] = new BsonValue(user.RootDirectory),
					[nameof(User.ShellRestriction)] = SerializeShellRestriction(user.ShellRestriction),
				};
			}

			public static User Deserialize(BsonDocument doc)
			{
				// The root directory is read first because IsRootDirectoryEnabled is true only
				// when the stored flag is true and a directory is stored.
				var rootDirectory = (string?) doc[nameof(User.RootDirectory)];
				// When a stored value is missing, GetValueOrDefault is given Enabled as the
				// default for AuthenticationMode and PublicKeyAuthentication, and Local for
				// PasswordAuth.
				var user = new User
				{
					Username = (string) doc[nameof(User.Username)],
					IsRootDirectoryEnabled = doc[nameof(User.IsRootDirectoryEnabled)].AsBoolean && rootDirectory != null,
					PublicKeys = BsonValueHelper.GetArray<UserPublicKey>(doc[nameof(User.PublicKeys)], _ => DeserializePublicKey(_.AsDocument)),
					AuthorizedKeys = BsonValueHelper.GetArray<string>(doc[nameof(User.AuthorizedKeys)], _ => _.AsString),
					AuthenticationMode = BsonValueHelper.GetValueOrDefault(doc[nameof(User.AuthenticationMode)], AuthenticationMode.Enabled),
					PasswordAuth = BsonValueHelper.GetValueOrDefault(doc[nameof(User.PasswordAuth)], PasswordAuthMode.Local),
					Mappings = BsonValueHelper.GetArray<PathMapping>(doc[nameof(User.Mappings)], _ => DeserializeMapping(_.AsDocument)),
					PublicKeyAuthentication = BsonValueHelper.GetValueOrDefault(doc[nameof(User.PublicKeyAuthentication)], AuthenticationMode.Enabled),
					ShellRestriction = DeserializeShellRestriction(doc[nameof(User.ShellRestriction)]),
					RootDirectory = rootDirectory,
				};
				var passwordHash = (string?) doc[nameof(User.PasswordHash)];
				// A stored null hash stays null; anything else goes through
				// PasswordHashFormatter.Parse, the inverse of the Format call in Serialize.
				user.PasswordHash = passwordHash == null ? null : PasswordHashFormatter.Parse(passwordHash);
				return user;
			}

			/// <summary>
			/// The raw key bytes are stored as base64 under the key "f", which DeserializePublicKey
			/// reads back.
			/// </summary>
			internal static BsonDocument SerializePublicKey(UserPublicKey v) => new()
			{
				["f"] = System.Convert.ToBase64String(v.GetKey()),
				[nameof(v.Fingerprint)] = v.Fingerprint,
			};

			internal static BsonDocument SerializeMapping(PathMapping v) => new()
			{
				[nameof(v.PhysicalPath)] = v.PhysicalPath,
				[nameof(v.VirtualPath)] = v.VirtualPath,
				[nameof(v.FileAccess)] = (int) v.FileAccess,
			};

			/// <summary>
			/// A null restriction throws. A restriction with no shell type, path or allowed
			/// commands is stored as null, and DeserializeShellRestriction turns that back into an
			/// empty ShellRestriction.
			/// </summary>
			internal static BsonDocument? SerializeShellRestriction(ShellRestriction? c)
			{
				if (c == null)
					throw new ArgumentNullException(nameof(c));

				if (!c.ShellType.HasValue && c.ShellPath == null && c.AllowedCommands == null)
					return null;

				var doc = new BsonDocument();
				// The shell type is stored as its lowercased enum name, and Enum.Parse with
				// ignoreCase reads it back.
				doc[nameof(c.ShellType)] = c.ShellType?.ToString().ToLowerInvariant();
				doc[nameof(c.ShellPath)] = c.ShellPath;
				doc[nameof(c.AllowedCommands)] = c.AllowedCommands;
				return doc;
			}

			internal static UserPublicKey DeserializePublicKey(BsonDocument doc)
			{
				return new UserPublicKey(System.Convert.FromBase64String((string) doc["f"]))
				{
					Fingerprint = (string) doc[nameof(UserPublicKey.Fingerprint)],
				};
			}

			internal static PathMapping DeserializeMapping(BsonDocument doc)
			{
				var mapping = new PathMapping
				{
					PhysicalPath = (string) doc[nameof(PathMapping.PhysicalPath)],
					VirtualPath = (string) doc[nameof(PathMapping.VirtualPath)],
					FileAccess = (FileAccessRights) doc[nameof(PathMapping.FileAccess)].AsInt32,
				};
				return mapping;
			}

			internal static ShellRestriction DeserializeShellRestriction(BsonValue value)
			{
				// A stored null means no restriction and yields a default instance.
				if (value == BsonValue.Null)
					return new ShellRestriction();
				
				// Any non-null value must be a document; the cast throws otherwise.
				var doc = (BsonDocument) value;

				var shellTypeStr = (string?) doc[nameof(ShellRestriction.ShellType)];
				return new ShellRestriction
				{
					ShellType = shellTypeStr == null ? null : Enum.Parse<ShellType>(shellTypeStr, ignoreCase: true),
					ShellPath = (string?) doc[nameof(ShellRestriction.ShellPath)],
					AllowedCommands = (string?) doc[nameof(ShellRestriction.AllowedCommands)],
				};
			}
		}
	}
}
