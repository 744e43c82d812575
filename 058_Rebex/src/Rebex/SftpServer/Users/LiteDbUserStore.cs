using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using LiteDB;
using Rebex.SftpServer.Config;
using Rebex.SftpServer.Terminal;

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
		/// <summary>
		/// Collection name used when no other is given to the store.
		/// </summary>
		internal const string CollectionNameDefault = "User";
		/// <summary>
		/// Stored as a nullable boolean; a null value reads back as "not set" rather than false.
		/// </summary>
		private const string FtpAttributeName = "ftpEnabled";

		/// <summary>
		/// Called with the loaded user before its document is removed, so the callback still sees
		/// the full record even when the delete then fails.
		/// </summary>
		private readonly Action<User> _onDelete;

		/// <inheritdoc />
		/// <exception cref="KeyNotFoundException">When user is not found, this exception is thrown</exception>
		public User this[string username]
		{
			get
			{
				// Lookup goes through the same case-insensitive clause as Exists, so any casing of
				// the name finds the user.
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

			// The existence check and the insert run under one lock on the collection, so two
			// concurrent Adds of the same name cannot both pass the check.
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
			user = document is null ? null : document2user(document);
			return user is not null;
		}

		/// <inheritdoc />
		public bool Delete(string username)
		{
			// Loading first gives the stored spelling of the name, which is the document id passed
			// to Delete below.
			if (!TryGetUser(username, out var user))
				return false;

			_onDelete(user);
			return m_collection.Delete(new BsonValue(user.Username));
		}

		/// <inheritdoc />
		public void Update(User user)
		{
			if (!TryGetUser(user.Username, out var oldUserLoaded))
				throw userNotFound();

			// Keeps the stored casing of the name so the update targets the existing document id
			// instead of creating a differently cased key.
			user.Username = oldUserLoaded.Username;
			var document = user2document(user);
			// Update returns false when the document vanished after the lookup, for example when
			// it was deleted concurrently.
			if (!m_collection.Update(document))
				throw userNotFound();

			return;

			System.Exception userNotFound() => new InvalidOperationException(("User '" + user.Username + "' doesn't exist"));
		}

		internal static BsonDocument user2document(User user)
		{
			var document = new BsonDocument();
			document[UsernameAttr] = user.Username;
			// A null IsFtpEnabled is written as BSON null so "unset" survives the round trip.
			document[FtpAttributeName] = user.IsFtpEnabled ?? (BsonValue)null;

			// A null password is stored as null; otherwise the hash is kept as the text from
			// PasswordHashEncoder.Encode.
			document[PasswordAttr] = user.Password is null ? null : PasswordHashEncoder.Encode(user.Password);
			document[KeysAttr] = new BsonArray(user.Keys.Select(x => new BsonDocument
			{
				[KeysAttrData] = Convert.ToBase64String(x.GetBytes()),
				[KeysAttrAlgorithmName] = x.KeyAlgorithmName
			}));
			document[MappingsAttr] = new BsonArray(user.PathMappings.Select(x => new BsonDocument
			{
				[MappingsAttrPhysicalPath] = x.PhysicalPath,
				[MappingsAttrVirtualPath] = x.VirtualPath,
				[MappingsAttrFlags] = (int)x.FileAccess,
			}));
			// Written as is; on read it is only honoured when a domain name is also stored.
			document[AnonymousAuthAttr] = user.IsAnonymousAuthnEnabled;
			document[AuthAttr] = (int)user.AuthenticationMode;
			document[PasswordAuthAttr] = (int)user.PasswordAuthenticationMode;
			document[SshAuthAttr] = (int)user.SshAuthenticationMode;
			document[PubKeysAttr] = new BsonArray(user.PublicKeysFilenames.Select(x => new BsonValue(x)));
			document[DomainAttr] = user.DomainName;
			// Default shell settings are stored as null and come back as a new default
			// ShellTypeConfig.
			document[ShellAttr] = shellType2document(user.Shell);
			document[HomedirAttr] = user.HomeDirectory;

			return document;
		}

		internal static User document2user(BsonDocument document)
		{
			// Read first because the anonymous flag below depends on it.
			var domain = (string)document[DomainAttr];
			var user = new User
			{
				Username = (string)document[UsernameAttr],
				IsFtpEnabled = document[FtpAttributeName].IsNull ? null : document[FtpAttributeName].AsBoolean,
				IsAnonymousAuthnEnabled = document[AnonymousAuthAttr].AsBoolean && domain is not null,
				Keys = document[KeysAttr].map(x => document2keys(x.AsDocument)),
				AuthenticationMode = document[AuthAttr].defaultIfNull(AuthenticationMode.Enabled),
				PathMappings = document[MappingsAttr].map(x => document2mapping(x.AsDocument)),
				PasswordAuthenticationMode = document[PasswordAuthAttr].defaultIfNull(PasswordAuthMode.Local),
				SshAuthenticationMode = document[SshAuthAttr].defaultIfNull(AuthenticationMode.Enabled),
				Shell = document2shell(document[ShellAttr]),
				DomainName = domain,
				PublicKeysFilenames = document[PubKeysAttr].map(x => x.AsString),
				HomeDirectory = (string)document[HomedirAttr],
			};

			// The stored text must have the form written by Encode; a malformed or unsupported
			// value throws here and aborts loading the user.
			user.Password = (string?)document[PasswordAttr] is { } password ? PasswordHashEncoder.Decode(password) : null;

			return user;
		}

		internal static BsonDocument? shellType2document(ShellTypeConfig shell)
		{
			if (shell is null)
				throw new ArgumentNullException(nameof(shell));

			// A shell with every field null is treated as not configured and stored as null.
			if (shell.Type is null && shell.AppName is null && shell.CommandTemplate is null)
				// scenario when user value is default, but is not null (added user without setting Shell property)
				return null;

			var document = new BsonDocument
			{
				[ShellType_TypeAttr] = shell.Type?.ToString().ToLowerInvariant(),
				[ShellType_AppNameAttr] = shell.AppName,
				[ShellType_AppParamAttr] = shell.CommandTemplate,
			};
			return document;
		}

		internal static UserKey document2keys(BsonDocument document)
		{
			var document2keys = new UserKey(Convert.FromBase64String((string)document[KeysAttrData]))
			{
				KeyAlgorithmName = (string)document[KeysAttrAlgorithmName],
			};
			return document2keys;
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

		internal static ShellTypeConfig document2shell(BsonValue value)
		{
			// A null value means no shell was configured, matching shellType2document.
			if (value == BsonValue.Null)
				return new ShellTypeConfig();

			var document = (BsonDocument)value;

			var shellType = (string)document[ShellType_TypeAttr];
			return new ShellTypeConfig
			{
				Type = shellType is null ? null : Enum.Parse<ShellType>(shellType, ignoreCase: true),
				AppName = (string)document[ShellType_AppNameAttr],
				CommandTemplate = (string)document[ShellType_AppParamAttr],
			};
		}
	}
}
