/*
 * Keeps SFTP user accounts and their login history in a LiteDB file, with users written as
 * hand-built BSON documents and history through LiteDB's typed mapper. The constructor opens the
 * file, installs a mapper hook for enums, and rebuilds a unique lowercased-username index on both
 * collections while holding the engine write lock. Lookups match the lowercased username against
 * that index, so callers may use any casing. Deletes and updates use the username exactly as it is
 * stored. Changes to login history are a locked read, transform and upsert.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using LiteDB;
using Rebex.SftpServer.Config;
using Rebex.SftpServer.Logging;
using Rebex.SftpServer.Security;
using Rebex.SftpServer.Terminal;

namespace Rebex.SftpServer.Users;

/// <summary>
/// User authentication database stored in LiteDB.
/// </summary>
public class LiteDbUserLoginDatabase : UserLoginDatabase, IUserLoginDatabase, IContextUserLoginDatabase, IDisposable
{
    private const string liteIndexName = "ix_Username";
    /// <summary>
    /// The index lowercases _id, which holds the username, so UsernameQuery finds a stored "Alice"
    /// when asked for "ALICE", and the unique flag refuses a second user that differs only in case.
    /// </summary>
    private const string liteIndexExpression = "LOWER($._id)";

    /// <summary>
    /// Dispose sets this to null through Interlocked.Exchange, so concurrent calls dispose the
    /// database at most once.
    /// </summary>
    private LiteDatabase? liteDatabase;

    private readonly LiteCollection<BsonDocument> userCollection;
    private readonly LiteCollection<UserLoginHistory> loginHistoryCollection;

    /// <summary>
    /// Initializes a new instance of the <see cref="LiteDbUserLoginDatabase"/> class.
    /// </summary>
    /// <param name="userfileName">Filename of the user database.</param>
    public LiteDbUserLoginDatabase(string userfileName)
    {
        this.liteDatabase = new LiteDatabase(userfileName ?? throw new ArgumentNullException(nameof(userfileName)));
        // Members of enum type that the typed mapper handles are stored as plain integers and
        // rebuilt with Enum.ToObject. Every other member keeps LiteDB's default mapping.
        this.liteDatabase.Mapper.ResolveMember = (_, _, mapper) =>
        {
            if (!mapper.DataType.IsEnum)
                return;

            mapper.Serialize = (value, _) => new BsonValue((int)value!);
            mapper.Deserialize = (value, _) => Enum.ToObject(mapper.DataType, (int)value);
        };

        // Users are an untyped BsonDocument collection converted by BsonUserMapper, while login
        // history is mapped from UserLoginHistory.
        this.userCollection = this.liteDatabase.GetCollection("users");
        this.loginHistoryCollection = this.liteDatabase.GetCollection<UserLoginHistory>();

        // If index setup fails with any exception other than UnauthorizedAccessException, the
        // database is disposed before rethrowing, because the half-built instance is never
        // returned to a caller.
        try
        {
            // Lock the database to disallow concurrent modification and ensure index creation works.
            using (this.liteDatabase.Engine.Locker.Write())
            {
                this.CreateIndices();
            }
        }
        catch (UnauthorizedAccessException ex)
        {
            // Access-denied failures are logged and then rethrown to the caller.
            SftpLog.Error(ex, "Unable to perform write operations on the database.");
            throw;
        }
        catch
        {
            this.liteDatabase.Dispose();
            throw;
        }
    }

    /// <inheritdoc/>
    UserInfo IUserLoginDatabase.this[string username] => this.GetUser(username);

    /// <inheritdoc/>
    public void AddUser(UserInfo user)
    {
        // The lock makes the existence check and the insert one step for AddUser callers on this
        // instance. Because ContainsUser ignores case, adding "BOB" while "bob" exists throws.
        lock (this.userCollection)
        {
            if (this.ContainsUser(user.Username))
                throw SftpLog.Error(new InvalidOperationException("User already exists."), "User {Username} already exists.", user.Username);
            this.userCollection.Insert(BsonUserMapper.ToBsonDoc(user));
        }
    }

    /// <inheritdoc/>
    public IReadOnlyCollection<UserInfo> GetAllUsers() => this.userCollection.FindAll().Select(BsonUserMapper.FromBsonDoc).ToList().AsReadOnly();

    /// <inheritdoc/>
    public int GetUserCount() => this.userCollection.Count();

    /// <inheritdoc/>
    public UserInfo GetUser(string username) => GetUser(username, out var u) ? u : throw new KeyNotFoundException();

    /// <inheritdoc/>
    public bool GetUser(string username, out UserInfo user)
    {
        // A missing document sets user to null and returns false. GetUser(string) turns that into
        // KeyNotFoundException.
        var doc = this.userCollection.FindOne(UsernameQuery(username));
        user = doc == null ? null : BsonUserMapper.FromBsonDoc(doc);
        return user != null;
    }

    /// <inheritdoc/>
    public bool RemoveUser(string username)
    {
        // Resolving the user first yields the stored casing, which both deletes below use as the
        // _id.
        if (!this.GetUser(username, out var user))
            return false;

        // Remove the login history (if it exists) along with the user.
        this.loginHistoryCollection.Delete(new BsonValue(user.Username));
        // The history delete's result is ignored, so the return value reports only whether the
        // user document was removed.
        return this.userCollection.Delete(new BsonValue(user.Username));
    }

    /// <inheritdoc/>
    public void SetUser(UserInfo user)
    {
        // Resolve the username to the actual ID.
        if (!this.GetUser(user.Username, out var u))
            throw UserNotFound();
        // This overwrites the caller's Username with the stored casing, so the _id built by
        // ToBsonDoc matches the existing document. For example, "ALICE" becomes "Alice".
        user.Username = u.Username;

        // Map to BSON document and update in the database.
        var doc = BsonUserMapper.ToBsonDoc(user);

        // If the update fails, the user has been deleted in the meantime.
        if (!this.userCollection.Update(doc))
            throw UserNotFound();

        // The local function is shared by both failure paths and logs the username the caller's
        // object holds at the moment of failure.
        Exception UserNotFound() => SftpLog.Error(new InvalidOperationException("User not found."), "User {Username} not found.", user.Username);
    }

    /// <inheritdoc/>
    public bool ContainsUser(string username) => this.userCollection.Exists(UsernameQuery(username));

    /// <inheritdoc/>
    public void Dispose()
    {
        // ReSharper disable once InconsistentlySynchronizedField
        Interlocked.Exchange(ref this.liteDatabase, null)?.Dispose();
    }

    /// <summary>
    /// Both collections get the same unique index name and expression, so UsernameQuery works on
    /// either.
    /// </summary>
    private void CreateIndices()
    {
        this.EnsureIndex(this.userCollection, liteIndexName, liteIndexExpression, true);
        this.EnsureIndex(this.loginHistoryCollection, liteIndexName, liteIndexExpression, true);
    }

    /// <summary>
    /// Ensures index existence and creates it if it doesn't exist. If the index exists, but the definition
    /// does not match, it gets recreated. Other indices except the identifier index are dropped.
    /// </summary>
    /// <param name="collection">The collection to access.</param>
    /// <param name="name">The name of the index.</param>
    /// <param name="expression">The index definition (stringly-typed).</param>
    /// <param name="unique">Specify whether or not the index should be unique.</param>
    private void EnsureIndex<T>(LiteCollection<T> collection, string name, string expression, bool unique)
    {
        // Indices to keep besides the identifier index.
        var keptIndices = new[] { name };

        // The currently existing indices.
        var existingIndices = collection.GetIndexes().ToArray();

        // Any index other than the named one and _id is dropped. For example, a leftover "ix_Old"
        // is removed on every start.
        foreach (var idx in existingIndices.Where(i => !keptIndices.Contains(i.Field) && i.Field != "_id"))
            collection.DropIndex(idx.Field);

        // An index that is missing yields null here, and a null Expression never equals the
        // expected one, so the code falls through to create it.
        var index = existingIndices.SingleOrDefault(i => i.Field == name);
        if (index?.Expression == expression)
        {
            // Everything is correct, no index creation takes place.
            return;
        }

        // Drop the index first if it already exists (should only have changed when the schema is updated).
        if (index != null)
            collection.DropIndex(index.Field);

        // Create the index.
        collection.EnsureIndex(name, expression, unique);
    }

    /// <summary>
    /// The username is lowercased so the value compares against the lowercased keys of the index.
    /// </summary>
    private static Query UsernameQuery(string username) => Query.EQ(liteIndexName, username.ToLowerInvariant());

    /// <summary>
    /// If no history exists, a new unsaved object is returned. It is written only if
    /// ModifyLoginHistory receives a different instance from mod.
    /// </summary>
    private UserLoginHistory GetHistoryFor(string username)
    {
        return this.loginHistoryCollection.FindOne(UsernameQuery(username)) ?? new UserLoginHistory(username);
    }

    UserLoginHistory IContextUserLoginDatabase.GetLoginHistoryFor(string username) => this.GetHistoryFor(username);

    IReadOnlyCollection<UserLoginHistory> IContextUserLoginDatabase.GetAllLoginHistory() => this.loginHistoryCollection.FindAll().ToArray();

    UserLoginHistory IContextUserLoginDatabase.ModifyLoginHistory(string username, Func<UserLoginHistory, UserLoginHistory> mod)
    {
        // The write lock keeps another caller from changing the history between this read and the
        // upsert below.
        using (this.liteDatabase!.Engine.Locker.Write())
        {
            var input = this.GetHistoryFor(username);
            var output = mod(input);
            if (output == null)
                throw new InvalidOperationException();

            // A mod that edits input in place and returns it causes no write, so mod must return a
            // new object for its change to be stored.
            if (!ReferenceEquals(output, input))
                this.loginHistoryCollection.Upsert(output);
            return output;
        }
    }

    /// <summary>
    /// ToBsonDoc and FromBsonDoc must use the same key names. Renaming a key on one side only makes
    /// existing documents read back as missing values.
    /// </summary>
    static class BsonUserMapper
    {
        public static BsonDocument ToBsonDoc(UserInfo user)
        {
            // A null Password is stored as BSON null. Otherwise it is stored in the "$"-separated
            // text form from PasswordHasherExtensions.ToString. Enum properties are cast to int.
            return new BsonDocument
            {
                ["_id"] = user.Username,
                ["hash"] = user.Password == null ? null : PasswordHasherExtensions.ToString(user.Password),
                ["AllowedIPs"] = new BsonArray(user.PublicKeys.Select(PublicKeyToBson)),
                ["DirMapping"] = new BsonArray(user.DirMapping.Select(PathMappingToBson)),
                ["IsAnonymous"] = user.IsAnonymous,
                ["Authentication"] = (int)user.Authentication,
                ["PasswordAccessAuthMode"] = (int)user.PasswordAccessAuthMode,
                ["FileAccessRights"] = (int)user.SftpFileAccessRights,
                ["TerminalShells"] = new BsonArray(user.TerminalShells.Select(s => new BsonValue(s))),
                ["HomeDirVirtual"] = user.HomeDirVirtual,
                ["TermSettings"] = NullableTermSettingsToBson(user.TermSettings),
            };
        }

        /// <summary>
        /// Each public key is kept as its Base64-encoded blob, and PublicKeyFromBson decodes it
        /// back.
        /// </summary>
        internal static BsonDocument PublicKeyToBson(UserPublicKey publicKey)
        {
            return new BsonDocument
            {
                ["Address"] = Convert.ToBase64String(publicKey.GetBlob()),
            };
        }

        /// <summary>
        /// FileAccess is stored as its integer value, and PathMappingFromBson reads it back with
        /// AsInt32.
        /// </summary>
        internal static BsonDocument PathMappingToBson(RuntimeConfig.PathMapping mapping)
        {
            return new BsonDocument
            {
                ["PhysicalPath"] = mapping.PhysicalPath,
                ["VirtualPath"] = mapping.VirtualPath,
                ["StaticFileAccess"] = (int)mapping.FileAccess,
            };
        }

        /// <summary>
        /// When shell, terminal type and initial directory are all null, null is stored instead of
        /// an empty document. Reading it back then yields a new empty UserTerminalSettings.
        /// </summary>
        internal static BsonDocument? NullableTermSettingsToBson(UserTerminalSettings termSettings)
        {
            if (termSettings is null)
                throw new ArgumentNullException(nameof(termSettings));

            if (termSettings.ShellType is null && termSettings.TermType is null && termSettings.InitialDirectory is null)
                return null;

            var doc = new BsonDocument();
            // The shell type is stored as its lowercase name, and BsonToNullableTermSettings
            // parses it back ignoring case.
            doc["shellType"] = termSettings.ShellType?.ToString().ToLowerInvariant();
            doc["termType"] = termSettings.TermType;
            doc["initialDirectory"] = termSettings.InitialDirectory;
            return doc;
        }

        public static UserInfo FromBsonDoc(BsonDocument doc)
        {
            // A stored hash whose algorithm is not in SecurePasswordHashes makes FromString throw
            // NotSupportedException. Loading that user then fails, and so does GetAllUsers.
            var hashValue = (string)doc["hash"];
            var homeDirValue = (string)doc["HomeDirVirtual"];
            var user = new UserInfo
            {
                Username = (string)doc["_id"],
                Password = hashValue == null ? null : PasswordHasherExtensions.FromString(hashValue),
                IsAnonymous = doc["IsAnonymous"].AsBoolean,
                PublicKeys = BsonExtensions.ArrayFromBson(doc["AllowedIPs"], static p => PublicKeyFromBson(p.AsDocument)),
                TerminalShells = BsonExtensions.ArrayFromBson(doc["TerminalShells"], static p => p.AsString),
                Authentication = BsonExtensions.EnumFromBson(doc["Authentication"], AuthenticationMode.Enabled),
                PasswordAccessAuthMode = BsonExtensions.EnumFromBson(doc["PasswordAccessAuthMode"], PasswordAuthMode.Local),
                DirMapping = BsonExtensions.ArrayFromBson(doc["DirMapping"], static p => PathMappingFromBson(p.AsDocument)),
                SftpFileAccessRights = BsonExtensions.EnumFromBson(doc["FileAccessRights"], default(FileAccessRights)),
                TermSettings = BsonToNullableTermSettings(doc["TermSettings"]),
                HomeDirVirtual = homeDirValue,
            };
            return user;
        }

        internal static UserPublicKey PublicKeyFromBson(BsonDocument doc)
        {
            return new UserPublicKey(Convert.FromBase64String((string)doc["Address"]));
        }

        internal static RuntimeConfig.PathMapping PathMappingFromBson(BsonDocument doc)
        {
            return new RuntimeConfig.PathMapping
            {
                PhysicalPath = (string)doc["PhysicalPath"],
                VirtualPath = (string)doc["VirtualPath"],
                FileAccess = (FileAccessRights)doc["StaticFileAccess"].AsInt32,
            };
        }

        internal static UserTerminalSettings BsonToNullableTermSettings(BsonValue termSettingsDoc)
        {
            // A null TermSettings value written by ToBsonDoc arrives as BsonValue.Null and becomes
            // default settings rather than null.
            if (termSettingsDoc == BsonValue.Null)
                return new UserTerminalSettings();

            var doc = (BsonDocument)termSettingsDoc;
            // A null shellType leaves ShellType null. An unknown name makes Enum.Parse throw.
            var shellRaw = (string?)doc["shellType"];
            return new UserTerminalSettings
            {
                ShellType = shellRaw == null ? null : Enum.Parse<ShellType>(shellRaw, true),
                TermType = (string?)doc["termType"],
                InitialDirectory = (string?)doc["initialDirectory"],
            };
        }
    }
}
