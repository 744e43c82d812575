/*
 * Holds a file server account's root location, home directory and shell type, and turns them into
 * a per-session file system. Constructors and SetFileSystem validate the root and store it, with
 * the backing VirtualFileSystem, as a pair under syncRoot. CreateFileSystem later reads that pair
 * and falls back to the server's default file system when only a local path was given. Extra
 * options (impersonation, skipping the root check, MFA hooks) are set by string key through
 * IServerUserOptions.
 */
using System;
using System.Collections.Generic;
using System.IO;

namespace Rebex.Net.Servers
{
    /// <summary>
    /// File server user with its root file system, home directory and shell type.
    /// </summary>
    public class FileServerUser : ServerUser, IServerUserOptions
    {
        /// <summary>
        /// Null when the root is a local path; CreateFileSystem then uses the server's default file
        /// system.
        /// </summary>
        private VirtualFileSystem fileSystem;
        /// <summary>
        /// Null means the user has no file system at all: CreateFileSystem returns null and
        /// EffectiveShellType is Empty.
        /// </summary>
        private string rootPath;
        private string homeDirectory;
        private ShellType shellType;
        private Func<Func<object>, object> runImpersonatedFunc;
        private bool skipVirtualRootPathCheck;
        /// <summary>
        /// Stored and returned by GetMfaProviderFunc; nothing in this class calls it.
        /// </summary>
        private Func<Func<string, bool?>> getMfaProviderFunc;
        private IDictionary<string, object> mfaOptions;

        private const string RunImpersonatedFuncKey = "RunImpersonatedFunc";
        private const string SkipVirtualRootPathCheckKey = "SkipVirtualRootPathCheck";
        private const string GetMfaProviderFuncKey = "GetMfaProviderFunc";
        private const string MfaOptionsKey = "MfaOptions";

        /// <summary>
        /// Guards fileSystem and rootPath so that readers never see one updated without the other.
        /// </summary>
        private readonly object syncRoot = new object();

        public FileServerUser(string userName, string password)
            : this(userName, password, (string)null, (string)null, ShellType.Default)
        {
        }

        public FileServerUser(string userName, string password, string rootPath)
            : this(userName, password, rootPath, (string)null, ShellType.Default)
        {
        }

        public FileServerUser(string userName, string password, FileSystemProvider fileSystemProvider, string rootPath)
            : this(userName, password, fileSystemProvider, rootPath, (string)null, ShellType.Default)
        {
        }

        public FileServerUser(string userName, string password, ShellType shellType)
            : this(userName, password, (string)null, (string)null, shellType)
        {
        }

        public FileServerUser(string userName, string password, string rootPath, ShellType shellType)
            : this(userName, password, rootPath, (string)null, shellType)
        {
        }

        public FileServerUser(string userName, string password, FileSystemProvider fileSystemProvider, string rootPath, ShellType shellType)
            : this(userName, password, fileSystemProvider, rootPath, (string)null, shellType)
        {
        }

        public FileServerUser(string userName, string password, string rootPath, string homeDirectory)
            : this(userName, password, (FileSystemProvider)null, rootPath, homeDirectory, ShellType.Default)
        {
        }

        public FileServerUser(string userName, string password, FileSystemProvider fileSystemProvider, string rootPath, string homeDirectory)
            : this(userName, password, fileSystemProvider, rootPath, homeDirectory, ShellType.Default)
        {
        }

        internal FileServerUser(string userName, string password, string rootPath, string homeDirectory, ShellType shellType)
            : this(userName, password, (FileSystemProvider)null, rootPath, homeDirectory, shellType)
        {
        }

        /// <summary>
        /// Root handling runs before the shell type range check, so a bad root path is reported
        /// before a bad shell type.
        /// </summary>
        internal FileServerUser(string userName, string password, FileSystemProvider fileSystemProvider, string rootPath, string homeDirectory, ShellType shellType)
            : base(userName, password)
        {
            // Without a root path or a provider the user gets no file system, and the home directory
            // stays null, so GetHomeDirectory supplies its fallback.
            if (rootPath != null || fileSystemProvider != null)
            {
                // The constructor runs this before any option can be set, so
                // SkipVirtualRootPathCheck never affects it; only a later SetFileSystem call sees
                // that flag.
                SetFileSystem(fileSystemProvider, rootPath);

                // Separators given as entry 12228 are replaced with entry 12226, and the result is
                // prefixed with entry 12226 when it does not already start with it.
                this.homeDirectory = string.IsNullOrEmpty(homeDirectory)
                    ? StringTable.Get(12226)
                    : homeDirectory.Replace(StringTable.Get(12228), StringTable.Get(12226));

                if (!this.homeDirectory.StartsWith(StringTable.Get(12226)))
                {
                    this.homeDirectory = StringTable.Get(12226) + this.homeDirectory;
                }
            }

            // Only the numeric values 0, 1 and 2 are accepted.
            if ((int)shellType < 0 || (int)shellType > 2)
            {
                throw ExceptionHelper.CreateArgumentOutOfRange(StringTable.Get(16), shellType, StringTable.Get(10));
            }

            this.shellType = shellType;
        }

        /// <summary>
        /// Copies only the base user data, so root path, file system and home directory stay null.
        /// </summary>
        private FileServerUser(ServerUser user)
            : base(user)
        {
        }

        internal static FileServerUser FromServerUser(ServerUser user)
        {
            // Returns the same instance when it already is a FileServerUser; otherwise wraps it in
            // a user with no root, whose EffectiveShellType is therefore Empty.
            return user as FileServerUser ?? new FileServerUser(user);
        }

        /// <summary>
        /// Returns null for null input; otherwise the path must be rooted, pass the prefix check
        /// below, and name an existing directory, and it is returned in full normalized form.
        /// </summary>
        private static string ValidateRootDirectory(string path)
        {
            if (path == null)
            {
                return null;
            }

            if (!Path.IsPathRooted(path))
            {
                throw new ArgumentException(StringTable.Get(50));
            }

            // A path beginning with entry 38 must contain entry 12228 at index 2 or later, and not
            // as its last character; otherwise it is rejected.
            if (path.StartsWith(StringTable.Get(38)))
            {
                int index = path.IndexOf(StringTable.Get(12228), 2);
                if (index < 0 || index == path.Length - 1)
                {
                    throw new ArgumentException(StringTable.Get(217), StringTable.Get(203));
                }
            }

            // Normalized before the existence check, so the stored root is the form that was
            // checked.
            path = Path.GetFullPath(path);

            if (!PathHelper.DirectoryExists(path))
            {
                throw new ArgumentException(StringTable.Get(251), StringTable.Get(203));
            }

            return path;
        }

        /// <summary>
        /// Sets the user's root, either as a path within the given file system provider,
        /// or as an existing local directory when no provider is given.
        /// </summary>
        public void SetFileSystem(FileSystemProvider fileSystemProvider, string rootPath = null)
        {
            VirtualFileSystem virtualFileSystem = null;

            if (fileSystemProvider != null)
            {
                // A provider with no root path is rooted at entry 12226.
                rootPath = rootPath ?? StringTable.Get(12226);

                FileSystemProviderBase provider = fileSystemProvider;
                FileSystemNavigator navigator = provider.GetService<FileSystemNavigator>();
                FileSystemAccessor accessor = provider.GetService<FileSystemAccessor>();
                // The provider must expose both a navigator and an accessor; if either is missing,
                // virtualFileSystem stays null and the exception below is thrown.
                if (navigator != null && accessor != null)
                {
                    if (!skipVirtualRootPathCheck)
                    {
                        // The user's root is resolved relative to the navigator's own root before
                        // its existence is checked.
                        var path = new NodePath(navigator.RootPath + StringTable.Get(162) + rootPath);
                        if (!((IFileSystemNavigator)navigator).Exists(path))
                        {
                            throw new ArgumentException(StringTable.Get(251), StringTable.Get(203));
                        }
                    }

                    virtualFileSystem = accessor.FileSystem;
                }

                if (virtualFileSystem == null)
                {
                    throw new InvalidOperationException(StringTable.Get(164));
                }
            }
            else
            {
                // Without a provider, a local root path is required and is checked by
                // ValidateRootDirectory.
                if (rootPath == null)
                {
                    throw new ArgumentException(StringTable.Get(227), StringTable.Get(14531));
                }

                rootPath = ValidateRootDirectory(rootPath);
            }

            // Both fields are assigned only after all validation has passed, so a failed call
            // leaves the previous root in place.
            lock (syncRoot)
            {
                fileSystem = virtualFileSystem;
                this.rootPath = rootPath;
            }
        }

        /// <summary>
        /// Returns null when the user has no root, or when a local root has no server default file
        /// system to resolve against.
        /// </summary>
        internal VirtualFileSystem CreateFileSystem(FileServer server, ServerConnection connection, ServerSession session)
        {
            VirtualFileSystem currentFileSystem;
            string currentRootPath;
            // A consistent snapshot is taken once; a concurrent SetFileSystem affects only later
            // sessions.
            lock (syncRoot)
            {
                currentFileSystem = fileSystem;
                currentRootPath = rootPath;
            }

            if (currentRootPath == null)
            {
                return null;
            }

            if (currentFileSystem == null)
            {
                currentFileSystem = server.GetDefaultFileSystem();
                if (currentFileSystem == null)
                {
                    return null;
                }
            }

            // Read into a local so that a concurrent SetOption cannot change it between the null
            // check and its use.
            var runImpersonated = runImpersonatedFunc;
            if (runImpersonated != null)
            {
                // The impersonating layer wraps the base file system, and the user's root view is
                // built on top of it.
                currentFileSystem = new ImpersonatingFileSystem(currentFileSystem, runImpersonated);
            }

            return new UserFileSystem(server, connection, currentFileSystem, currentRootPath, this, session);
        }

        /// <summary>
        /// Returns the value stored under one of the four keys; any other name throws
        /// InvalidOperationException.
        /// </summary>
        object IServerUserOptions.GetOption(string name)
        {
            if (name == RunImpersonatedFuncKey)
            {
                return runImpersonatedFunc;
            }

            if (name == SkipVirtualRootPathCheckKey)
            {
                return skipVirtualRootPathCheck;
            }

            if (name == GetMfaProviderFuncKey)
            {
                return getMfaProviderFunc;
            }

            if (name == MfaOptionsKey)
            {
                return mfaOptions;
            }

            throw new InvalidOperationException(StringTable.Get(896));
        }

        /// <summary>
        /// For the two function keys, null clears the value and a value of the wrong delegate type
        /// throws ArgumentException. Any unknown name throws InvalidOperationException.
        /// </summary>
        void IServerUserOptions.SetOption(string name, object value)
        {
            if (name == RunImpersonatedFuncKey)
            {
                if (value == null)
                {
                    runImpersonatedFunc = null;
                    return;
                }

                var func = value as Func<Func<object>, object>;
                if (func == null)
                {
                    throw new ArgumentException(StringTable.Get(948), StringTable.Get(934));
                }

                runImpersonatedFunc = func;
                return;
            }

            if (name == SkipVirtualRootPathCheckKey)
            {
                // Any value other than a boxed true, including null or a string, stores false.
                skipVirtualRootPathCheck = value is bool skip && skip;
                return;
            }

            if (name == GetMfaProviderFuncKey)
            {
                if (value == null)
                {
                    getMfaProviderFunc = null;
                    return;
                }

                var func = value as Func<Func<string, bool?>>;
                if (func == null)
                {
                    throw new ArgumentException(StringTable.Get(948), StringTable.Get(934));
                }

                getMfaProviderFunc = func;
                return;
            }

            if (name == MfaOptionsKey)
            {
                // Unlike the function keys, null is not accepted here: the cast yields null and
                // ArgumentException is thrown.
                var options = value as IDictionary<string, object>;
                if (options == null)
                {
                    throw new ArgumentException(StringTable.Get(948), StringTable.Get(934));
                }

                mfaOptions = options;
                return;
            }

            throw new InvalidOperationException(StringTable.Get(896));
        }

        internal Func<Func<string, bool?>> GetMfaProviderFunc
        {
            get
            {
                return getMfaProviderFunc;
            }
        }

        internal IDictionary<string, object> MfaOptions
        {
            get
            {
                return mfaOptions;
            }
        }

        /// <summary>
        /// Falls back to entry 12226 when no root was configured at construction, because the home
        /// directory is only set in that case.
        /// </summary>
        internal string GetHomeDirectory()
        {
            return homeDirectory ?? StringTable.Get(12226);
        }

        /// <summary>
        /// For example, a user built without a root gets Empty even if Sftp was requested, and a
        /// rooted user with Default gets Scp. Any other stored type is returned unchanged.
        /// </summary>
        internal ShellType EffectiveShellType
        {
            get
            {
                ShellType type = shellType;
                // Reads rootPath without taking syncRoot, unlike CreateFileSystem.
                if (rootPath == null)
                {
                    type = ShellType.Empty;
                }
                else if (type == ShellType.Default)
                {
                    type = ShellType.Scp;
                }

                return type;
            }
        }
    }
}
