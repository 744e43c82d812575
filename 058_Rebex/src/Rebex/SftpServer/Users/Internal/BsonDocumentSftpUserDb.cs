/*
 * Stores SFTP user accounts as LiteDB documents keyed by user name, converting each UserAccount to
 * and from a BsonDocument through the nested serializer. Lookups use the case-insensitive query
 * inherited from UserDbBase, while writes and deletes address the stored _id, so Update and Delete
 * first read the record to learn its stored name. Deleting a user first calls the cleanup callback
 * passed to Create, then removes the document. Create builds the instance and checks the indexes
 * under the writer lock before returning it.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using LiteDB;
using Rebex.SftpServer.Terminal;
using BsonDocument = LiteDB.BsonDocument;
using PathMapping = Rebex.SftpServer.Config.RuntimeConfig.PathMapping;

namespace Rebex.SftpServer.Users.Internal
{
	partial class BsonDocumentSftpUserDb : UserDbBase<BsonDocument>, ISftpUserDatabase, IUserDatabase
	{
		/// <summary>
		/// Called with the account being deleted, before its document is removed; UserDatabaseSet
		/// passes a method that clears that user's login history and state.
		/// </summary>
		readonly Action<UserAccount> requestFileCleanup;

		public static BsonDocumentSftpUserDb Create(LiteDatabase database, Action<UserAccount> requestFileCleanup)
		{
			var db = new BsonDocumentSftpUserDb(database, requestFileCleanup);
			// Index checks run while the writer lock is held, so no other write touches the
			// collection while indexes are dropped or rebuilt.
			using (db.getWriterLock())
			{
				db.EnsureIndexes();
				return db;
			}
		}

		public UserAccount this[string username]
		{
			get
			{
				// Throws KeyNotFoundException instead of returning null; callers that expect a
				// missing user should use TryGet.
				if (!TryGet(username, out var result))
					throw new KeyNotFoundException($"User '{username}' was not found.");

				return result;
			}
		}

		public int Count()
		{
			return entities.Count();
		}

		public bool Exists(string userName)
		{
			// Case-insensitive: Exists("Alice") is true when "alice" is stored, because Query
			// lowercases the name and matches the lowercased _id index.
			return entities.Exists(Query(userName));
		}

		public void Insert(UserAccount newUser)
		{
			// The lock keeps the existence check and the insert together for callers that lock the
			// same collection; the unique index also rejects a name differing only in case.
			lock (entities)
			{
				if (Exists(newUser.Username))
					throw ExceptionLogger.Logged(new InvalidOperationException("User already exists."), "User <{UserName}> already exists.", newUser.Username);

				var doc = UserAccountSerializer.ToBsonDocument(newUser);

				entities.Insert(doc);
			}
		}

		public IReadOnlyCollection<UserAccount> ReadAll()
		{
			// Every document is converted into a list, so the returned collection does not change
			// with later writes.
			return entities.FindAll().Select(UserAccountSerializer.FromBsonDocument).ToList().AsReadOnly();
		}

		public bool TryGet(string username, [NotNullWhen(true)] out UserAccount? result)
		{
			var query = entities.FindOne(Query(username));
			// A missing document gives false with a null result.
			result = query is null ? null : UserAccountSerializer.FromBsonDocument(query);
			return result != null;
		}

		public bool Delete(string userName)
		{
			if (!TryGet(userName, out var userAccount))
				return false;
			// Cleanup runs before the document is removed, using the account as read from storage.
			requestFileCleanup(userAccount);
			// Deletes by the stored _id rather than the name passed in, so a differently cased
			// name still removes the record.
			return entities.Delete(new BsonValue(userAccount.Username));
		}

		public void Update(UserAccount newer)
		{
			if (!TryGet(newer.Username, out var older))
				throw NoSuchUser();
			// The stored name replaces the caller's because Update finds the document by _id, and
			// a name differing only in case would not match; this also changes the passed-in
			// object.
			newer.Username = older.Username;

			var updated = UserAccountSerializer.ToBsonDocument(newer);

			// Fails if the document was removed between the read and this write.
			if (!entities.Update(updated))
				throw NoSuchUser();

			Exception NoSuchUser() => ExceptionLogger.Logged(new InvalidOperationException("Cannot update record - named passed-in UserAccount was not found in database."), "Cannot update record - user <{UserName}> was not found in database.", newer.Username);
		}

		public static class UserAccountSerializer
		{
			/// <summary>
			/// Field names follow the UserAccount properties except PasswordAuth and PkiAuth; enums
			/// are stored as ints and the user name becomes _id.
			/// </summary>
			public static BsonDocument ToBsonDocument(UserAccount userAccount)
			{
				var doc = new BsonDocument();
				doc["_id"] = userAccount.Username;
				// A null AssignedKeys is stored as null and read back as null.
				doc[nameof(userAccount.AssignedKeys)] = userAccount.AssignedKeys is null ? null : PublicKeySerializer.Serialize(userAccount.AssignedKeys);
				doc[nameof(userAccount.AuthorizedKeys)] = new BsonArray(userAccount.AuthorizedKeys.Select(ToBson));
				doc[nameof(userAccount.PathMappings)] = new BsonArray(userAccount.PathMappings.Select(ToBson));
				doc[nameof(userAccount.DropPermissions)] = userAccount.DropPermissions;
				doc[nameof(userAccount.Authentication)] = (int)userAccount.Authentication;
				doc["PasswordAuth"] = (int)userAccount.PasswordAuthentication;
				doc["PkiAuth"] = (int)userAccount.PkiAuthentication;
				doc[nameof(userAccount.PasswordHashesCsv)] = new BsonArray(userAccount.PasswordHashesCsv.Select(x => new BsonValue(x)));
				doc[nameof(userAccount.Id)] = userAccount.Id;
				// A shell info whose parts are all null is stored as a null field.
				doc[nameof(userAccount.ShellInfo)] = ToBson(userAccount.ShellInfo);
				return doc;
			}

			public static UserAccount FromBsonDocument(BsonDocument doc)
			{
				// Id is read first because DropPermissions depends on it: a stored true flag is
				// honored only when the account has an Id.
				var id = (string)doc[nameof(UserAccount.Id)];
				var result = new UserAccount
				{
					Username = (string)doc["_id"],
					DropPermissions = doc[nameof(UserAccount.DropPermissions)].AsBoolean && id != null,
					AuthorizedKeys = doc[nameof(UserAccount.AuthorizedKeys)].ArrayToList(bson => KeyFromBson(bson.AsDocument)),
					PasswordHashesCsv = doc[nameof(UserAccount.PasswordHashesCsv)].ArrayToList(bsonValue => bsonValue.AsString),
					Authentication = doc[nameof(UserAccount.Authentication)].Default(AuthenticationMode.Enabled),
					PasswordAuthentication = doc["PasswordAuth"].Default(PasswordAuthMode.Local),
					PathMappings = doc[nameof(UserAccount.PathMappings)].ArrayToList(bson => FromBson(bson.AsDocument)),
					PkiAuthentication = doc["PkiAuth"].Default(AuthenticationMode.Enabled),
					ShellInfo = FromBson(doc[nameof(UserAccount.ShellInfo)]),
					Id = id,
				};
				// AssignedKeys is restored after construction from its serialized text, or left
				// null.
				var assignedKeys = (string)doc[nameof(UserAccount.AssignedKeys)];
				result.AssignedKeys = assignedKeys is null ? null : PublicKeySerializer.Deserialize(assignedKeys);
				return result;
			}

			internal static BsonDocument ToBson(AuthorizedKey key)
			{
				// The key is stored as base64 of its raw bytes next to its comment; KeyFromBson
				// reverses this.
				return new BsonDocument
				{
					["Key"] = Convert.ToBase64String(key.GetRawData()),
					[nameof(AuthorizedKey.Comment)] = key.Comment
				};
			}

			internal static BsonDocument ToBson(PathMapping pathMapping)
			{
				// FileAccess is written as an int and cast back to FileAccessRights when read.
				return new BsonDocument
				{
					[nameof(PathMapping.PhysicalPath)] = pathMapping.PhysicalPath,
					[nameof(PathMapping.VirtualPath)] = pathMapping.VirtualPath,
					[nameof(PathMapping.FileAccess)] = (int)pathMapping.FileAccess
				};
			}

			internal static BsonDocument? ToBson(UserLoginShellInfo shellInfo)
			{
				// Null input throws; an info with Type, ExePath and Arguments all null becomes a
				// null field, which FromBson turns back into an empty UserLoginShellInfo.
				if (shellInfo == null)
					throw new ArgumentNullException(nameof(shellInfo));

				if (shellInfo.Type == null && shellInfo.ExePath == null && shellInfo.Arguments == null)
					return null;

				var doc = new BsonDocument();
				// The type is written as its lowercased enum name; FromBson parses it
				// case-insensitively.
				doc[nameof(UserLoginShellInfo.Type)] = shellInfo.Type?.ToString().ToLowerInvariant();
				doc[nameof(UserLoginShellInfo.ExePath)] = shellInfo.ExePath;
				doc[nameof(UserLoginShellInfo.Arguments)] = shellInfo.Arguments;
				return doc;
			}

			internal static AuthorizedKey KeyFromBson(BsonDocument doc)
			{
				var key = new AuthorizedKey(Convert.FromBase64String((string)doc["Key"]))
				{
					Comment = (string)doc[nameof(AuthorizedKey.Comment)]
				};
				return key;
			}

			internal static PathMapping FromBson(BsonDocument doc)
			{
				var po = new PathMapping
				{
					PhysicalPath = (string)doc[nameof(PathMapping.PhysicalPath)],
					VirtualPath = (string)doc[nameof(PathMapping.VirtualPath)],
					FileAccess = (FileAccessRights)doc[nameof(PathMapping.FileAccess)].AsInt32
				};
				return po;
			}

			internal static UserLoginShellInfo FromBson(BsonValue bsonValue)
			{
				// A null field yields a default shell info, the inverse of ToBson dropping an
				// all-null one.
				if (bsonValue == BsonValue.Null)
					return new UserLoginShellInfo();

				var doc = (BsonDocument)bsonValue;
				var shellTypeName = (string)doc[nameof(UserLoginShellInfo.Type)];
				var result = new UserLoginShellInfo
				{
					Type = shellTypeName is null ? null : Enum.Parse<ShellType>(shellTypeName, true),
					ExePath = (string)doc[nameof(UserLoginShellInfo.ExePath)],
					Arguments = (string)doc[nameof(UserLoginShellInfo.Arguments)]
				};
				return result;
			}
		}
	}
}
