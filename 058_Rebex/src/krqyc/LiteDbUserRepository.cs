namespace krqyc
{
using System;
using System.Collections.Generic;
using System.Threading;
    using System.Diagnostics.CodeAnalysis;

    using LiteDB;
    using Rebex.SftpServer.Config;
    using Rebex.SftpServer.Terminal;
    using Rebex.SftpServer.Users;

    /// <summary>
    /// Users repository based on LiteDB.
    /// </summary>
    /// <seealso cref="IUserRepository" />
    public partial class LiteDbUserRepository :
        LiteDbRepositoryBase<BsonDocument>,
        IUserRepository,
        IUserLookup
    {
        private readonly Action<UserItem> onUserRemoved;

        /// <summary>
        /// Creates an instance of <see cref="LiteDbUserRepository"/> and initializes it.
        /// </summary>
        /// <param name="db">Database to use.</param>
        /// <param name="onUserRemoved">Delegate to be called when a user is removed.</param>
        public static LiteDbUserRepository CreateAndInitialize(LiteDatabase db, Action<UserItem> onUserRemoved)
        {
            // Locking is taken through the repository's own lock scope, so collection setup cannot
            // overlap other work that uses the same scope.
            var repository = new LiteDbUserRepository(db, onUserRemoved);
            using (repository.getLockScope())
            {
                // The collection is ensured before the repository is returned, so callers never
                // receive an instance whose collection has not been set up.
                repository.EnsureCollection();
                return repository;
            }
        }

        /// <summary>
        /// Get a specified user.
        /// </summary>
        /// <param name="username">Username.</param>
        /// <returns>Registered user.</returns>
        /// <exception cref="KeyNotFoundException">The specified user does not exist.</exception>
        public UserItem this[string username]
        {
            get
            {
                // TryGetByUsername performs both the lookup and the conversion; a missing user
                // becomes a KeyNotFoundException here rather than a null result.
                if (!this.TryGetByUsername(username, out UserItem? user))
                {
                    throw new KeyNotFoundException("No such user: " + username + ".");
                }

                return user;
            }
        }

        /// <summary>
        /// Returns the number of users.
        /// </summary>
        /// <returns>Number of users.</returns>
        public int GetCount()
        {
            return this.Collection.Count();
        }

        /// <summary>
        /// Determines whether the <see cref="LiteDbUserRepository"/> contains a user with the given username.
        /// </summary>
        /// <param name="username">The username to locate in the <see cref="LiteDbUserRepository"/>.</param>
        /// <returns>true if the <see cref="LiteDbUserRepository"/> contains a user with the given username; otherwise, false.</returns>
        public bool ContainsUsername(string username)
        {
            return this.Collection.Exists(getByUserNameQuery(username));
        }

        /// <summary>
        /// Adds user to collection.
        /// </summary>
        /// <param name="user">User configuration.</param>
        public void AddUser(UserItem user)
        {
            // The flag records whether Monitor.Enter actually took the lock, so the finally block
            // releases only a lock that is held.
            bool isLocked = false;
            try
            {
                // The existence check and the insert run under one lock on the collection, so two
                // AddUser calls for the same name cannot both pass the check and both insert.
                Monitor.Enter(this.Collection, ref isLocked);

                // A duplicate name throws before anything is written, leaving the stored user
                // unchanged.
                if (this.ContainsUsername(user.UserName))
                {
                    throw Trace.Error(new InvalidOperationException("User already exists"), "UserName = {0}", user.UserName);
                }

                var doc = ConversionHelper.ToDocument(user);
                this.Collection.Insert(doc);
            }
            finally
            {
                if (isLocked)
                {
                    Monitor.Exit(this.Collection);
                }
            }
        }

        /// <summary>
        /// Gets all users.
        /// </summary>
        /// <returns>Collection of all users.</returns>
        public IReadOnlyCollection<UserItem> GetAllUsers()
        {
            // The results are materialized into a list, so callers get a snapshot that later
            // inserts or deletes do not change.
            return this.Collection.FindAll().Select(ConversionHelper.FromDocument).ToList().AsReadOnly();
        }

        /// <summary>
        /// Determines whether the <see cref="LiteDbUserRepository" /> contains a user with the given username.
        /// </summary>
        /// <param name="username">The username to locate in the <see cref="LiteDbUserRepository" />.</param>
        /// <param name="user">If the given username exists, this contains the corresponding user; otherwise, null.</param>
        /// <returns>
        ///   <c>true</c> if the <see cref="LiteDbUserRepository" /> contains an element with the given username; otherwise, <c>false</c>.
        /// </returns>
        public bool TryGetByUsername(string username, [NotNullWhen(true)] out UserItem? user)
        {
            var doc = this.Collection.FindOne(getByUserNameQuery(username));
            // A stored document always yields a user, so the return value depends only on whether
            // FindOne matched.
            user = doc == null ? null : ConversionHelper.FromDocument(doc);
            return user != null;
        }

        /// <summary>
        /// Removes the user with the specified username.
        /// </summary>
        /// <param name="username">Username key.</param>
        /// <returns>
        ///   <c>true</c> if the user is successfully removed; otherwise, <c>false</c>.
        /// </returns>
        public bool RemoveUser(string username)
        {
            // An unknown name returns false without calling the removal delegate.
            if (!this.TryGetByUsername(username, out UserItem? user))
            {
                return false;
            }

            // The delegate runs before the delete and receives the stored user, not the caller's
            // input. An exception thrown by it leaves the user in the collection.
            this.onUserRemoved(user);

            // Deletion matches on the stored user name, the spelling it was saved with.
            return this.Collection.DeleteMany(getByUserNameQuery(user.UserName)) > 0;
        }

        /// <summary>
        /// Updates the specified user configuration.
        /// </summary>
        /// <param name="config">User configuration.</param>
        /// <exception cref="System.InvalidOperationException">Username not found.</exception>
        public void UpdateUser(UserItem config)
        {
            var storedDoc = this.Collection.FindOne(getByUserNameQuery(config.UserName));
            if (storedDoc == null)
            {
                throw userNotFound();
            }

            // The caller's object takes the stored spelling of the name, so the rewritten document
            // keeps the same user name as the original. This line modifies the passed-in UserItem.
            config.UserName = ConversionHelper.FromDocument(storedDoc).UserName;

            var doc = ConversionHelper.ToDocument(config);
            doc["_id"] = storedDoc["_id"];
            // Update can still return false if the document has been deleted since the lookup
            // above. That case reports the same error.
            if (!this.Collection.Update(doc))
            {
                throw userNotFound();
            }

            // The local function is shared by both failure paths, so the message and traced name
            // stay identical.
            Exception userNotFound()
                => Trace.Error(
                    new InvalidOperationException("Username not found"),
                    "UserName = {0}",
                    config.UserName);
        }

        /// <summary>
        /// Contains methods for converting between LiteDB specific <see cref="BsonDocument"/>
        /// and <see cref="RuntimeConfig.PathMapping"/> or <see cref="UserItem"/>.
        /// </summary>
        public static class ConversionHelper
        {
            /// <summary>
            /// Converts user configuration to document.
            /// </summary>
            /// <param name="config">User configuration.</param>
            /// <returns>Document containing all configuration properties.</returns>
            public static BsonDocument ToDocument(UserItem config)
            {
                // Enum-valued settings are stored as ints, so renumbering those enums would change
                // how existing records are read.
                var document = new BsonDocument
                {
                    ["UserName"] = config.UserName,
                    ["EncodedPasswordHash"] = config.EncodedPasswordHash == null ? null : Hashing.Encode(config.EncodedPasswordHash),
                    ["PublicKeys"] = new BsonArray(config.PublicKeys.Select(ToDocument)),
                    ["PathMappings"] = new BsonArray(config.PathMappings.Select(ToDocument)),
                    ["ScpTimestampsSupported"] = config.ScpTimestampsSupported,
                    ["AuthenticationMethods"] = (int)config.AllowedMethods,
                    ["LogonMethods"] = (int)config.PasswordAuthMode,
                    ["SubsystemsAllowed"] = (int)config.SubsystemSettings,
                    ["AllowedSubsystems"] = new BsonArray(config.AllowedSubsystems.Select(p => new BsonValue(p))),
                    ["AuthorizationZone"] = config.AuthorizationZone,
                    ["ShellSettings"] = ToDocument(config.ShellSettings),
                };

                return document;
            }

            /// <summary>
            /// Converts document to user configuration.
            /// </summary>
            /// <param name="document">Document containing all configuration properties.</param>
            /// <returns>New user configuration.</returns>
            public static UserItem FromDocument(BsonDocument document)
            {
                // The zone is read first and assigned to the user below.
                var authZone = (string?)document["AuthorizationZone"];

                // Fields that are missing or null in older documents fall back to defaults: empty
                // lists, AuthenticationMode.Enabled for methods and subsystems, and
                // PasswordAuthMode.Local for logon.
                var userItem = new UserItem
                {
                    UserName = document["UserName"],
                    ScpTimestampsSupported = document["ScpTimestampsSupported"].AsBoolean,
                    PathMappings = GenericHelper.EmptyIfNull<RuntimeConfig.PathMapping>(document["PathMappings"], d => PathMappingFromDocument(d.AsDocument)),
                    AllowedSubsystems = GenericHelper.EmptyIfNull(document["AllowedSubsystems"], d => d.AsString),
                    SubsystemSettings = GenericHelper.DefaultIfNull(document["SubsystemsAllowed"], AuthenticationMode.Enabled),
                    PasswordAuthMode = GenericHelper.DefaultIfNull(document["LogonMethods"], PasswordAuthMode.Local),
                    PublicKeys = GenericHelper.EmptyIfNull<PublicKey>(document["PublicKeys"], d => PublicKeyFromDocument(d.AsDocument)),
                    AllowedMethods = GenericHelper.DefaultIfNull(document["AuthenticationMethods"], AuthenticationMode.Enabled),
                    ShellSettings = ShellSettingsFromDocument(document["ShellSettings"]),
                    AuthorizationZone = authZone,
                };
                // A null or missing hash leaves the user without a password hash. A present but
                // malformed value makes Decode throw, so reading that user fails.
                userItem.EncodedPasswordHash = (string?)document["EncodedPasswordHash"] is { } encodedHash ? Hashing.Decode(encodedHash) : null;

                return userItem;
            }

            /// <summary>
            /// The key blob is stored as Base64 text and restored with Convert.FromBase64String in
            /// PublicKeyFromDocument.
            /// </summary>
            internal static BsonDocument ToDocument(PublicKey key)
            {
                return new BsonDocument
                {
                    ["Blob"] = Convert.ToBase64String(key.GetBlob()),
                    ["Comment"] = key.Comment,
                };
            }

            internal static BsonDocument ToDocument(RuntimeConfig.PathMapping mapping)
            {
                return new BsonDocument
                {
                    ["PhysicalPath"] = mapping.PhysicalPath,
                    ["VirtualPath"] = mapping.VirtualPath,
                    ["FileAccess"] = (int)mapping.FileAccess,
                };
            }

            /// <summary>
            /// Shell settings with no shell type, command path or arguments are stored as null.
            /// ShellSettingsFromDocument turns a null back into a default ScpShellSettings, so the
            /// round trip holds.
            /// </summary>
            internal static BsonDocument? ToDocument(ScpShellSettings config)
            {
                if (config == null)
                {
                    throw new ArgumentNullException(nameof(config));
                }

                if (config.ShellType is null && config.CommandPath is null && config.Arguments is null)
                {
                    return null;
                }

                // The shell type is stored in lower case; the reader parses it with ignoreCase, so
                // either case is accepted.
                var document = new BsonDocument
                {
                    ["ShellType"] = config.ShellType?.ToString().ToLowerInvariant(),
                    ["CommandPath"] = config.CommandPath,
                    ["Arguments"] = config.Arguments,
                };

                return document;
            }

            internal static PublicKey PublicKeyFromDocument(BsonDocument document)
            {
                var result = new PublicKey(Convert.FromBase64String(document["Blob"]))
                {
                    Comment = document["Comment"],
                };

                return result;
            }

            internal static RuntimeConfig.PathMapping PathMappingFromDocument(BsonDocument document)
            {
                return new RuntimeConfig.PathMapping
                {
                    PhysicalPath = document["PhysicalPath"],
                    VirtualPath = document["VirtualPath"],
                    FileAccess = (Rebex.SftpServer.FileAccessRights)document["FileAccess"].AsInt32,
                };
            }

            internal static ScpShellSettings ShellSettingsFromDocument(BsonValue userShellSettings)
            {
                // the stored value may be LiteDB.BsonValue.Null
                if (userShellSettings == BsonValue.Null)
                {
                    return new ScpShellSettings();
                }

                // Any non-null value is expected to be a document; another BSON type fails this
                // cast.
                var document = (BsonDocument)userShellSettings;

                var shellType = (string?)document["ShellType"];
                // An unknown shell type name makes Enum.Parse throw, so reading the whole user
                // fails.
                var settings = new ScpShellSettings
                {
                    ShellType = shellType is null ? null : Enum.Parse<ShellType>(shellType, ignoreCase: true),
                    CommandPath = document["CommandPath"],
                    Arguments = document["Arguments"],
                };

                return settings;
            }
        }
    }
}
