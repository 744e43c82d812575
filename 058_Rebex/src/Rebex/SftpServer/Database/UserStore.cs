/*
 * Stores user records as BSON documents keyed by username, using the case-insensitive id index
 * from the base class. Create holds the write lock while it sets up the index. Every read goes
 * through IdQuery and Serialization.FromBson, so lookups ignore case. Remove runs the onRemove
 * callback before it deletes the document. SafeUpdate writes to the existing document under the
 * spelling already stored. Serialization stores enums as ints, keys as base64 text and empty shell
 * settings as null.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using LiteDB;
using Rebex.SftpServer.Config;
using Rebex.SftpServer.Terminal;
using Rebex.SftpServer.Users;

namespace Rebex.SftpServer.Database;

/// <summary>
/// Stores user data.
/// </summary>
/// <remarks>
/// Corresponds to a "table".
/// </remarks>
public partial class UserStore : ManagementDbBase<BsonDocument>, IUserStore, ICollectionProperties
{
	/// <summary>
	/// Remove calls this with the found user before deleting it; UserRepository passes a method
	/// that deletes that user's login history and login record.
	/// </summary>
	private readonly Action<UserRecord> _onRemove;

	/// <summary>
	/// Returns an instance stored in the corresponding <paramref name="db"/>.
	/// </summary>
	/// <param name="db"></param>
	/// <param name="onRemove"></param>
	public static UserStore Create(LiteDatabase db, Action<UserRecord> onRemove)
	{
		var collection = new UserStore(db, onRemove);

		// AddIndex runs while the lock object from the write-lock factory is held; it is disposed
		// when Create returns.
		using var w = collection._writeLock();

		collection.AddIndex();
		return collection;
	}

	/// <summary>
	/// Gets the user, or throws <see cref="KeyNotFoundException"/> if they don't exist.
	/// </summary>
	public UserRecord this[string username]
	{
		get
		{
			// The lookup ignores case, so this["ALICE"] returns the record stored as "alice".
			if (!TryGetUser(username, out var user))
				throw new KeyNotFoundException("User '" + username + "' not found.");

			return user;
		}
	}

	public int GetCount() => _collection.Count();

	public bool Exists(string username)
	{
		return _collection.Exists(IdQuery(username));
	}

	public void Add(UserRecord obj)
	{
		// The exists-check and the insert run under a monitor on the collection object, so two Add
		// calls that use this monitor cannot both pass the check for one name.
		lock (_collection)
		{
			// Exists ignores case, so adding "Bob" while "bob" is stored throws here.
			if (Exists(obj.UserId)) throw ExceptionFactory.Raise<InvalidOperationException>(new InvalidOperationException("User already exists."), "added multiple users: {username}", obj.UserId);
			var value = Serialization.ToBson(obj);

			_collection.Insert(value);
		}
	}

	/// <summary>
	/// Gets all stored users.
	/// </summary>
	public IReadOnlyCollection<UserRecord> GetAll()
	{
		var collection = _collection.FindAll().Select(Serialization.FromBson).ToList();
		return collection.AsReadOnly();
	}

	/// <summary>
	/// Gets the user, if they exist.
	/// </summary>
	/// <returns><see langword="true"/> if username exists and the argument defined, <see langword="false"/> otherwise.</returns>
	public bool TryGetUser(string username, [NotNullWhen(true)] out UserRecord? user)
	{
		var result = _collection.FindOne(IdQuery(username));

		user = result == null ? null : Serialization.FromBson(result);
		return user != null;
	}

	public bool Remove(string username)
	{
		if (!TryGetUser(username, out var user))
			return false;

		// The callback runs first; if it throws, the user document is not deleted.
		_onRemove(user);
		// Deletes by the id read from the database, not by the argument, so Remove("BOB") deletes
		// the document stored as "bob".
		return _collection.Delete(user.UserId);
	}

	/// <summary>
	/// Updates the stored record of the given user - or throws exception
	/// if update failed.
	/// </summary>
	/// <remarks>
	/// The username is matched case-insensitively; the stored spelling is kept.
	/// </remarks>
	public void SafeUpdate(UserRecord obj)
	{
		if (!TryGetUser(obj.UserId, out var existing))
			throw UpdateFailed(obj);

		// Copying the stored id keeps its spelling; updating with "ALICE" when "alice" is stored
		// writes to "alice".
		obj.UserId = existing.UserId;
		var item = Serialization.ToBson(obj);

		// Update returns false if no document has this id, for example when the user was removed
		// after the lookup.
		if (!_collection.Update(item))
			throw UpdateFailed(obj);
	}

	private static Exception UpdateFailed(UserRecord obj) =>
		ExceptionFactory.Raise<InvalidOperationException>(new InvalidOperationException("Failed updating user."), "failed updating user: {username} (possibly rename to existing user)", obj.UserId);

	public static class Serialization
	{
		public static BsonDocument ToBson(UserRecord user)
		{
			var document = new BsonDocument();
			document[idField] = user.UserId;
			// Identity is stored as text from IdentityFormat, or null; FromBson parses it back.
			document["Identity"] = user.Identity == null ? null : IdentityFormat.Format(user.Identity);
			document["PublicKeys"] = new BsonArray(user.PublicKeys.Select(KeyToBson));
			document["PathMappings"] = new BsonArray(user.PathMappings.Select(MappingToBson));
			document["PasswordEnabled"] = user.PasswordEnabled;
			// Enums are stored as int values; FromBson turns them back into enums.
			document["PasswordAuthentication"] = (int)user.PasswordAuthentication;
			document["PasswordMode"] = (int)user.PasswordMode;
			document["PublicKeyAuthentication"] = (int)user.PublicKeyAuthentication;
			document["Groups"] = new BsonArray(user.Groups.Select(group => new BsonValue(group)));
			document["PasswordHash"] = user.PasswordHash;
			document["Shell"] = ShellToBson(user.Shell);
			return document;
		}

		public static UserRecord FromBson(BsonDocument document)
		{
			var passwordHash = (string)document["PasswordHash"];
			var user = new UserRecord { UserId = (string)document[idField] };
			// A record whose flag is true but has no hash loads with password login disabled.
			user.PasswordEnabled = document["PasswordEnabled"].AsBoolean && passwordHash != null;
			user.PublicKeys = BsonValues.ToList(document["PublicKeys"], value => KeyFromBson(value.AsDocument));
			user.Groups = BsonValues.ToList(document["Groups"], value => value.AsString);
			user.PasswordAuthentication = BsonValues.ToEnum(document["PasswordAuthentication"], AuthenticationMode.Enabled);
			user.PasswordMode = BsonValues.ToEnum(document["PasswordMode"], PasswordAuthMode.Local);
			user.PathMappings = BsonValues.ToList(document["PathMappings"], value => MappingFromBson(value.AsDocument));
			user.PublicKeyAuthentication = BsonValues.ToEnum(document["PublicKeyAuthentication"], AuthenticationMode.Enabled);
			user.Shell = ShellFromBson(document["Shell"]);
			user.PasswordHash = passwordHash;

			var identity = (string)document["Identity"];
			user.Identity = identity == null ? null : IdentityFormat.Parse(identity);
			return user;
		}

		internal static BsonDocument KeyToBson(AuthorizedKey key)
		{
			// The raw key bytes are stored as base64 text; KeyFromBson decodes them back to bytes.
			return new BsonDocument
			{
				["Key"] = Convert.ToBase64String(key.GetRawData()),
				["Comment"] = key.Comment
			};
		}

		internal static BsonDocument MappingToBson(RuntimeConfig.PathMapping mapping)
		{
			return new BsonDocument
			{
				["PhysicalPath"] = mapping.PhysicalPath,
				["VirtualPath"] = mapping.VirtualPath,
				["FileAccess"] = (int)mapping.FileAccess
			};
		}

		internal static BsonDocument? ShellToBson(ShellSettings shell)
		{
			if (shell == null)
				throw new ArgumentNullException(nameof(shell));

			// Settings with no type, command or arguments are stored as null. ShellFromBson turns
			// null back into a new ShellSettings.
			if (!shell.Type.HasValue && shell.Command == null && shell.Arguments == null)
				return null;

			var document = new BsonDocument();
			// The type is stored as its lowercased enum name, so a member Foo becomes "foo";
			// ShellFromBson parses it back ignoring case.
			document["Type"] = shell.Type.HasValue ? shell.Type.Value.ToString().ToLowerInvariant() : null;
			document["Command"] = shell.Command;
			document["Arguments"] = shell.Arguments;
			return document;
		}

		internal static AuthorizedKey KeyFromBson(BsonDocument document)
		{
			return new AuthorizedKey(Convert.FromBase64String((string)document["Key"]))
			{
				Comment = (string)document["Comment"]
			};
		}

		internal static RuntimeConfig.PathMapping MappingFromBson(BsonDocument document)
		{
			return new RuntimeConfig.PathMapping
			{
				PhysicalPath = (string)document["PhysicalPath"],
				VirtualPath = (string)document["VirtualPath"],
				FileAccess = (FileAccessRights)document["FileAccess"].AsInt32
			};
		}

		internal static ShellSettings ShellFromBson(BsonValue value)
		{
			// A null Shell field gives default settings instead of failing at the cast below.
			if (value == BsonValue.Null)
				return new ShellSettings();

			var document = (BsonDocument)value;
			var type = (string)document["Type"];

			return new ShellSettings
			{
				Type = type != null ? Enum.Parse<ShellType>(type, ignoreCase: true) : null,
				Command = (string)document["Command"],
				Arguments = (string)document["Arguments"]
			};
		}
	}
}
