/*
 * Stores user accounts as BSON documents in a LiteDB collection and offers counting, listing,
 * lookup, insert, update and delete by username. Every read turns the stored document into a
 * UserEntity through the nested converter, and every write turns the entity back into a document
 * with the same field names. One shared find expression matches usernames, so Exists, TryGet,
 * Delete and Update agree on which document a name points to. Delete hands the user to the
 * injected callback before its document is removed.
 */
using LiteDB;
using Rebex.Security.Cryptography;
using Rebex.SftpServer;
using Rebex.SftpServer.Config;
using Rebex.SftpServer.Terminal;
using Rebex.SftpServer.Users;
using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.IO;
using System.Linq;

namespace DorviFen.Users;

public class UsersDatabase : FileDatabase, IUserDatabase, IUserProvider
{
    /// <summary>
    /// Invoked with the user about to be deleted, while its document is still stored.
    /// </summary>
    private readonly Action<UserEntity> _onUserAction;

    /// <summary>
    /// Collection name for user documents, visible within the assembly.
    /// </summary>
    internal const string CollectionName = "User";
    private const string FtpEnabledField = "ftpEnabled";

    public UserEntity this[string username]
    {
        get
        {
            // A missing name throws KeyNotFoundException rather than returning null; TryGet suits
            // callers that expect absence.
            if (!TryGet(username, out var user)) throw new KeyNotFoundException("There is no user with username \"" + username + "\"");
            return user;
        }
    }

    /// <summary>
    /// Counts every stored document, whatever its contents.
    /// </summary>
    public int GetCount() => _collection.Count();

    public bool Exists(string username) => _collection.Exists(GetFindByUsernameExpression(username));

    /// <inheritdoc />
    public void Insert(UserEntity user)
    {
        // The lock covers both the existence check and the insert, so two Insert calls through
        // this collection object cannot both pass the check for the same name.
        lock (_collection)
        {
            if (Exists(user.Username)) throw ExceptionHelper.WithDetails(new InvalidOperationException("There is already a user with this username."), "There is already a user with the username \"{Username}\"", new object[] { user.Username });

            var document = NoDbEntityConverter.ToDocument(user);
            _collection.Insert(document);
        }
    }

    /// <summary>
    /// ToList reads all users at once, so the returned collection no longer depends on the query.
    /// </summary>
    public IReadOnlyCollection<UserEntity> GetAll() => _collection.FindAll().Select(NoDbEntityConverter.FromDocument).ToList().AsReadOnly();

    public bool TryGet(string username, [NotNullWhen(true)] out UserEntity? user)
    {
        // FindOne yields null when nothing matches, which leaves user null and makes the method
        // return false.
        var document = _collection.FindOne(GetFindByUsernameExpression(username));
        user = document == null ? null : NoDbEntityConverter.FromDocument(document);

        return user != null;
    }

    public bool Delete(string username)
    {
        // A missing user returns false without calling the callback.
        if (!TryGet(username, out var user)) return false;
        _onUserAction.Invoke(user);

        // Deletion matches on the stored username that was read back rather than the one passed in.
        return _collection.DeleteMany(GetFindByUsernameExpression(user.Username)) > 0;
    }
    
    /// <inheritdoc />
    public void Update(UserEntity user)
    {
        // The stored document is needed for its _id, which the update below matches on.
        var storedDocument = _collection.FindOne(GetFindByUsernameExpression(user.Username));
        if (storedDocument == null) throw CreateUserNotFoundException();
        // Copies the stored spelling of the username onto the entity, and the update keeps the
        // existing document id, even when the caller's name differs from it, for example only in
        // letter case.
        user.Username = NoDbEntityConverter.FromDocument(storedDocument).Username;

        var document = NoDbEntityConverter.ToDocument(user);
        // LiteDB's Update finds the document by _id, so copying the stored id makes this call
        // replace that same document.
        document["_id"] = storedDocument["_id"];
        // False here means the document was gone by the time of the update, for example after a
        // delete between FindOne and Update.
        if (!_collection.Update(document)) throw CreateUserNotFoundException();

        // Local function so both not-found paths build the same exception; it reads user.Username
        // when called, so on the second path the message shows the stored spelling.
        Exception CreateUserNotFoundException() => ExceptionHelper.WithDetails(new InvalidOperationException("There is no user with this username."), "No user with username \"{Username}\"", new object[] { user.Username });
    }

    /// <summary>
    /// Simple converter class that converts between <see cref="UserEntity"/> and <see cref="BsonDocument"/>.
    /// </summary>
    private static class NoDbEntityConverter
    {
        private const string KeyPublicField = "Key";
        private const string KeyCommentField = "Comment";
        private const string PathMapPhysicalField = "PhysicalPath";
        private const string PathMapVirtualField = "VirtualPath";
        private const string PathMapAccessField = "FileAccess";

        /// <summary>
        /// Enums are written as their int values, lists as BSON arrays, and a missing password hash
        /// or an FtpEnabled without a value as BSON null.
        /// </summary>
        public static BsonDocument ToDocument(UserEntity entity)
        {
            var document = new BsonDocument
            {
                ["Username"] = entity.Username,
                [FtpEnabledField] = entity.FtpEnabled.HasValue ? entity.FtpEnabled.Value : null,
                ["PasswordHash"] = entity.PasswordHash is null ? null : PasswordHashEncoder.Encode(entity.PasswordHash),
                ["PublicKeys"] = new BsonArray(entity.PublicKeys.Select(EncodePublicKey)),
                ["PathMaps"] = new BsonArray(entity.PathMaps.Select(EncodePathMap)),
                ["IsAdmin"] = entity.IsAdmin,
                ["SftpEnabled"] = (int)entity.SftpEnabled,
                ["PasswordAuthMode"] = (int)entity.PasswordAuthMode,
                ["PublicKeyAuthMode"] = (int)entity.PublicKeyAuthMode,
                ["AllowedIps"] = new BsonArray(entity.AllowedIps.Select(str => new BsonValue(str))),
                ["AdminToken"] = entity.AdminToken,
                ["Shell"] = EncodeShell(entity.Shell),
                ["SubsystemGuids"] = entity.SubsystemGuids
            };
            return document;
        }
        
        public static UserEntity FromDocument(BsonDocument document)
        {
            // AdminToken is read first because IsAdmin depends on it: a stored IsAdmin of true
            // with a null token loads as false.
            var adminToken = (string?)document["AdminToken"];
            var user = new UserEntity
            {
                Username = (string)document["Username"],
                FtpEnabled = document[FtpEnabledField].IsNull ? null : document[FtpEnabledField].AsBoolean,
                IsAdmin = document["IsAdmin"].AsBoolean && adminToken != null,
                PublicKeys = BsonValueExtensions.MapTo(document["PublicKeys"], item => DecodePublicKey(item.AsDocument)),
                AllowedIps = BsonValueExtensions.MapTo(document["AllowedIps"], item => item.AsString),
                SftpEnabled = BsonValueExtensions.ToEnum(document["SftpEnabled"], AuthenticationMode.Enabled),
                PasswordAuthMode = BsonValueExtensions.ToEnum(document["PasswordAuthMode"], PasswordAuthMode.Local),
                PathMaps = BsonValueExtensions.MapTo(document["PathMaps"], item => DecodePathMap(item.AsDocument)),
                PublicKeyAuthMode = BsonValueExtensions.ToEnum(document["PublicKeyAuthMode"], AuthenticationMode.Enabled),
                Shell = DecodeShell(document["Shell"]),
                AdminToken = adminToken,
                SubsystemGuids = (string?)document["SubsystemGuids"]
            };

            // The hash is decoded after the entity is built; a stored null leaves PasswordHash
            // null.
            var password = (string?)document["PasswordHash"];
            user.PasswordHash = password == null ? null : PasswordHashEncoder.Decode(password);
            
            return user;
        }

        /// <summary>
        /// Key bytes are stored as Base64 text beside the comment, and DecodePublicKey reverses
        /// both.
        /// </summary>
        internal static BsonDocument EncodePublicKey(PublicKeyInfo publicKeyInfo) => new()
        {
            [KeyPublicField] = Convert.ToBase64String(publicKeyInfo.GetBytes()),
            [KeyCommentField] = publicKeyInfo.Comment,
        };

        /// <summary>
        /// File access rights are stored as an int and cast back to FileAccessRights in
        /// DecodePathMap.
        /// </summary>
        internal static BsonDocument EncodePathMap(RuntimeConfig.PathMapping pathMapping) => new()
        {
            [PathMapPhysicalField] = pathMapping.PhysicalPath,
            [PathMapVirtualField] = pathMapping.VirtualPath,
            [PathMapAccessField] = (int)pathMapping.FileAccess
        };

        internal static BsonDocument? EncodeShell(Shell shell)
        {
            if (shell == null) throw new ArgumentNullException(nameof(shell));

            // A shell with no type, executable path or implementation path is stored as BSON null,
            // which DecodeShell turns back into a new empty Shell.
            if (shell.ShellType == null && shell.ExecutablePath == null && shell.ImplementationPath == null) return null;
            
            // The type is written lowercased and the implementation path goes under the key
            // ImplementationType, the same key DecodeShell reads.
            var document = new BsonDocument
            {
                ["ShellType"] = shell.ShellType?.ToString().ToLowerInvariant(),
                ["ExecutablePath"] = shell.ExecutablePath,
                ["ImplementationType"] = shell.ImplementationPath
            };

            return document;
        }

        internal static PublicKeyInfo DecodePublicKey(BsonDocument document)
        {
            var str = (string)document[KeyPublicField];
            // The Base64 text written by EncodePublicKey is turned back into bytes before the key
            // object is built.
            var publicKey = new PublicKeyInfo(Convert.FromBase64String(str))
            {
                Comment = (string)document[KeyCommentField]
            };

            return publicKey;
        }

        internal static RuntimeConfig.PathMapping DecodePathMap(BsonDocument document) => new RuntimeConfig.PathMapping
        {
            PhysicalPath = (string)document[PathMapPhysicalField],
            VirtualPath = (string)document[PathMapVirtualField],
            FileAccess = (FileAccessRights)document[PathMapAccessField].AsInt32
        };

        internal static Shell DecodeShell(BsonValue value)
        {
            // Matches the BSON null that EncodeShell writes for an empty shell.
            var empty = value == LiteDB.BsonValue.Null;

            if (empty) return new Shell();
            
            var document = (BsonDocument)value;
            // A null type stays null; otherwise Enum.Parse with ignoreCase reads the lowercased
            // name, so "bash"-style text maps back to its member, and an unknown name throws
            // ArgumentException.
            var str = (string?)document["ShellType"];

            Shell shell = new Shell
            {
                ShellType = str != null ? Enum.Parse<ShellType>(str, true) : (ShellType?)null,
                ExecutablePath = (string?)document["ExecutablePath"],
                ImplementationPath = (string?)document["ImplementationType"]
            };
            
            return shell;
        }
    }
}
