using System;
using System.Collections.Generic;
using System.IO;

namespace sftpfls {
    /// <summary>
    /// Represents credentials used to login to a <see cref="FileServer"/>.
    /// </summary>
    public class FileServerUser : ServerUser, IServerUserProperties {
        // === fields === 
        private FileSystemProvider fileSystemProvider;
        private string virtualRootPath, initialVirtualPath;
        private ShellType shellType;

        #region Fields

        private Func<Func<object>, object> runImpersonatedFunc;

        private bool skipVirtualRootPathCheck;
        private Func<Func<string, bool?>> getMfaProviderFunc;
        private IDictionary<string, object> mfaOptions;

        #region Property Keys
        private const string RunImpersonatedFuncKey = "RunImpersonatedFunc";

        private const string SkipVirtualRootPathCheckKey = "SkipVirtualRootPathCheck";

        // Multi-Factor Authentication (MFA):

        // The external authentication provider (handles the additional authentication factor).
        private const string GetMfaProviderFuncKey = "GetMfaProviderFunc";
        // MFA options:
        private const string MfaOptionsKey = "MfaOptions";

        #endregion Property Keys

        private readonly object authInitLock = new object();

        #endregion Fields

        #region Constructors

        /// <summary>
        /// Initializes a new instance of the <see cref="FileServerUser" /> class.
        /// </summary>
        /// <param name="userName">The name of a user being created.</param>
        /// <param name="password">The password of a user being created.</param>
        public FileServerUser(string userName, string password)
            : this(userName, password, (string)null, (string)null, ShellType.Auto) {
        }
        /// <summary>
        /// Initializes a new instance of the <see cref="FileServerUser" /> class.
        /// </summary>
        /// <param name="userName">The name of a user being created.</param>
        /// <param name="password">The password of a user being created.</param>
        /// <param name="virtualRootPath">The new virtual root path.</param>
        /// <exception cref="System.ArgumentException">Invalid value for a parameter.</exception>
        public FileServerUser(string userName, string password, string virtualRootPath)
            : this(userName, password, virtualRootPath, null, ShellType.Auto) {
        }
        /// <summary>
        /// Initializes a new instance of the <see cref="FileServerUser" /> class.
        /// </summary>
        /// <param name="userName">The name of a user being created.</param>
        /// <param name="password">The password of a user being created.</param>
        /// <param name="provider">File system provider.</param>
        /// <param name="virtualRootPath">The new virtual root path.</param>
        /// <exception cref="System.ArgumentException">Invalid value for a parameter.</exception>
        public FileServerUser(string userName, string password, IFileSystemProvider provider, string virtualRootPath)
            : this(userName, password, provider, virtualRootPath, null, ShellType.Auto) {
        }
        /// <summary>
        /// Initializes a new instance of the <see cref="FileServerUser" /> class.
        /// </summary>
        /// <param name="userName">The name of a user being created.</param>
        /// <param name="password">The password of a user being created.</param>
        /// <param name="shellType">Type of the shell.</param>
        /// <exception cref="System.ArgumentException">Invalid value for a parameter.</exception>
        public FileServerUser(string userName, string password, ShellType shellType)
            : this(userName, password, (string)null, (string)null, shellType) {
        }
        /// <summary>
        /// Initializes a new instance of the <see cref="FileServerUser" /> class.
        /// </summary>
        /// <param name="userName">The name of a user being created.</param>
        /// <param name="password">The password of a user being created.</param>
        /// <param name="virtualRootPath">The new virtual root path.</param>
        /// <param name="shellType">Type of the shell.</param>
        /// <exception cref="System.ArgumentException">Invalid value for a parameter.</exception>
        public FileServerUser(string userName, string password, string virtualRootPath, ShellType shellType)
            : this(userName, password, virtualRootPath, null, shellType) {
        }
        /// <summary>
        /// Initializes a new instance of the <see cref="FileServerUser" /> class.
        /// </summary>
        /// <param name="userName">The name of a user being created.</param>
        /// <param name="password">The password of a user being created.</param>
        /// <param name="provider">File system provider.</param>
        /// <param name="virtualRootPath">The new virtual root path.</param>
        /// <param name="shellType">Type of the shell.</param>
        /// <exception cref="System.ArgumentException">Invalid value for a parameter.</exception>
        public FileServerUser(string userName, string password, IFileSystemProvider provider, string virtualRootPath, ShellType shellType)
            : this(userName, password, provider, virtualRootPath, null, shellType) {
        }
        /// <summary>
        /// Initializes a new instance of the <see cref="FileServerUser" /> class.
        /// </summary>
        /// <param name="userName">The name of a user being created.</param>
        /// <param name="password">The password of a user being created.</param>
        /// <param name="virtualRootPath">The new virtual root path.</param>
        /// <param name="initialVirtualPath">Initial virtual path for the user.</param>
        /// <exception cref="System.ArgumentException">Invalid value for a parameter.</exception>
        public FileServerUser(string userName, string password, string virtualRootPath, string initialVirtualPath)
            : this(userName, password, null, virtualRootPath, initialVirtualPath, ShellType.Auto) {
        }
        /// <summary>
        /// Initializes a new instance of the <see cref="FileServerUser" /> class.
        /// </summary>
        /// <param name="userName">The name of a user being created.</param>
        /// <param name="password">The password of a user being created.</param>
        /// <param name="provider">File system provider.</param>
        /// <param name="virtualRootPath">The new virtual root path.</param>
        /// <param name="initialVirtualPath">Initial virtual path for the user.</param>
        /// <exception cref="System.ArgumentException">Invalid value for a parameter.</exception>
        public FileServerUser(string userName, string password, IFileSystemProvider provider, string virtualRootPath, string initialVirtualPath)
            : this(userName, password, provider, virtualRootPath, initialVirtualPath, ShellType.Auto) {
        }

        // not part of the public API
        internal FileServerUser(string userName, string password, string virtualRootPath, string initialVirtualPath, ShellType shellType)
            : this(userName, password, null, virtualRootPath, initialVirtualPath, shellType) {
        }

        // not part of the public API
        internal FileServerUser(string userName, string password, IFileSystemProvider provider, string virtualRootPath
                , string initialVirtualPath, ShellType shellType)
            : base(userName, password) {
            // The start folder is only set up when a virtual root or a provider is given; without
            // either, initialVirtualPath stays null and GetInitialVirtualPath falls back to "/".
            if (virtualRootPath is not null || provider is not null) {
                SetFileSystemAttributes(provider, virtualRootPath);

                // Backslashes become forward slashes, so "sub\\dir" is stored as "sub/dir" and
                // then as "/sub/dir" after the leading slash is added below.
                this.initialVirtualPath = string.IsNullOrEmpty(initialVirtualPath) ? "/" : initialVirtualPath.Replace("\\", "/");

                if (!this.initialVirtualPath.StartsWith("/")) {
                    this.initialVirtualPath = "/" + this.initialVirtualPath;
                }
            }

            // Only Auto, FileServer and UserShell pass; any other value, including a cast integer
            // outside the enum, is rejected before the field is set.
            switch (shellType) {
                case ShellType.Auto: case ShellType.FileServer: case ShellType.UserShell:
                    break;
                default:
                    throw ExceptionUtils.CreateArgumentInvalidValueException(nameof(shellType), shellType, "Can be either {FileServer, UserShell, or Auto}");
            }

            this.shellType = shellType;
        }

        /// <summary>
        /// Copies the base user only, so the root, provider, start folder and shell type stay at
        /// their defaults and the ShellType property reports UserShell.
        /// </summary>
        private FileServerUser(ServerUser serverUser)
            : base(serverUser) {
        }

        internal static FileServerUser FromUser(ServerUser user) {
            // An existing FileServerUser is returned as is, so settings made on it are kept; any
            // other user is wrapped in a new instance.
            return user as FileServerUser ?? new FileServerUser(user);
        }

        #endregion Constructors

        /// <summary>
        /// Returns null for null; otherwise the path must be absolute, must not be a bare UNC
        /// server or share name, and must name an existing directory.
        /// </summary>
        static string NormalizeVirtualRootPath(string virtualRootPath) {
            if (virtualRootPath is null)
                return null;

            if (!Path.IsPathRooted(virtualRootPath))
                throw new ArgumentException(Res.GetString(Res.PathNotAbsolute));

            // For "\\server\share" the search from index 2 finds the backslash after "server";
            // when there is none, or it is the last character as in "\\server\", the path is
            // rejected.
            if (virtualRootPath.StartsWith("\\")) {
                int firstSlash = virtualRootPath.IndexOf("\\", 2);
                if (firstSlash < 0 || firstSlash == (virtualRootPath.Length - 1))
                    throw new ArgumentException(Res.GetString(Res.UncShareNotAllowed), nameof(virtualRootPath));
            }

            // The full path is resolved before the existence check, so the stored root is the
            // absolute form that was checked.
            virtualRootPath = Path.GetFullPath(virtualRootPath);
            if (!FileSystemList.DirectoryExists(virtualRootPath))
                throw new ArgumentException(Res.GetString(Res.FilepathOrFoldernameNotFound), nameof(virtualRootPath));

            return virtualRootPath;
        }

        /// <summary>
        /// Sets virtual root path and file system provider.
        /// </summary>
        /// <param name="provider">File system provider.</param>
        /// <param name="virtualRootPath">Virtual root path - path which will be accessible to the user.</param>
        /// <exception cref="System.ArgumentException">Both arguments are null, the path is not rooted, it is not in the right format or it does not exist.</exception>
        /// <exception cref="System.InvalidOperationException">The provider does not expose its root path or its virtual root.</exception>
        public void SetFileSystemAttributes(IFileSystemProvider provider, string virtualRootPath = null) {
            FileSystemProvider fileSystem = null;

            // Without a provider a local directory path is required; passing both as null is an
            // argument error.
            if (provider is null) {
                if (virtualRootPath is null)
                    throw new ArgumentException(null, nameof(provider));

                virtualRootPath = NormalizeVirtualRootPath(virtualRootPath);
            } else {
                // With a provider, a null path means the provider's own root.
                virtualRootPath = virtualRootPath ?? "/";

                IFileSystemAccessProvider authAccessProvider = provider;

                // The provider must expose both its root path and its virtual root; if either is
                // missing, fileSystem stays null and the call fails with
                // InvalidOperationException.
                if (authAccessProvider is not null) {
                    IFileSystemProviderRoot authAccessProviderRootInfo = authAccessProvider.As<IFileSystemProviderRoot>();
                    IVirtualRootPath virtualRoot = authAccessProvider.As<IVirtualRootPath>();

                    if (authAccessProviderRootInfo is not null && virtualRoot is not null) {
                        // The SkipVirtualRootPathCheck property turns off this existence check, so
                        // a path the provider cannot yet see can still be accepted.
                        if (!skipVirtualRootPathCheck) {
                            // The virtual root is joined to the provider root with the platform
                            // separator, for example root "/data" and path "/" give "/data//".
                            NodePath compareTo = new NodePath(authAccessProviderRootInfo.RootPath + Path.DirectorySeparatorChar + virtualRootPath);

                            if (!((IPathLookup)authAccessProviderRootInfo).Exists(compareTo))
                                throw new ArgumentException(Res.GetString(Res.FilepathOrFoldernameNotFound), nameof(virtualRootPath));
                        }

                        fileSystem = virtualRoot.Provider;
                    }
                }

                if (fileSystem is null)
                    throw new InvalidOperationException(Res.GetString(Res.UnsupportedFileSystemProvider));
            }

            // Provider and root are written together under the lock so GetFileSystemAccessor never
            // reads one updated without the other.
            lock (authInitLock) {
                this.fileSystemProvider = fileSystem;
                this.virtualRootPath = virtualRootPath;
            }
        }

        /// <summary>
        /// Gets the file system for a session of the user.
        /// </summary>
        /// <returns>A new instance of <see cref="FileServerFileSystem" />, or null when the user has no virtual root path.</returns>
        internal FileSystemProvider GetFileSystemAccessor(FileServer server, FileStatCache fileSystemCache, ActiveConnection context) {
            FileSystemProvider fileSystem;
            string myVirtualRootPath;

            // Both values are read under the same lock as SetFileSystemAttributes, so a session
            // sees a matching provider and root.
            lock (authInitLock) {
                fileSystem = fileSystemProvider;
                myVirtualRootPath = virtualRootPath;
            }

            // A user without a virtual root gets no file system; ShellType reports UserShell for
            // that user.
            if (myVirtualRootPath is null)
                return null;

            // A user with a local root but no provider uses the server's default provider; if the
            // server has none, no file system is returned.
            if (fileSystem is null) {
                fileSystem = server.GetDefaultFileSystemProvider();

                if (fileSystem is null)
                    return null;
            }

            // The delegate is read once into a local, so a concurrent SetServerUserProperty cannot
            // change it between the null test and the wrap.
            Func<Func<object>, object> runImpersonatedFunc = this.runImpersonatedFunc;

            // wrap in an impersonation layer (if any)
            if (runImpersonatedFunc is not null)
                fileSystem = new ImpersonationWrapper(fileSystem, runImpersonatedFunc);

            return new FileServerFileSystem(server, fileSystemCache, fileSystem, myVirtualRootPath, this, context);
        }

        /// <summary>
        /// Unknown names throw InvalidOperationException rather than returning null, so null here
        /// always means a known property that is unset.
        /// </summary>
        object IServerUserProperties.GetServerUserProperty(string name) {
            switch (name) {
                case RunImpersonatedFuncKey:
                    return runImpersonatedFunc;

                case SkipVirtualRootPathCheckKey:
                    return skipVirtualRootPathCheck;

                case GetMfaProviderFuncKey:
                    return getMfaProviderFunc;

                case MfaOptionsKey:
                    return mfaOptions;
            }

            throw new InvalidOperationException();
        }

        /// <summary>
        /// Unknown names throw InvalidOperationException; a value of the wrong type for a known
        /// name throws ArgumentException.
        /// </summary>
        void IServerUserProperties.SetServerUserProperty(string name, object value) {
            switch (name) {
                case RunImpersonatedFuncKey:
                    if (value is null) {
                        runImpersonatedFunc = null;
                    } else {
                        if (!(value is Func<Func<object>, object>))
                            throw new ArgumentException(Res.GetString(Res.InvalidPropertyValue, name), name);

                        runImpersonatedFunc = (Func<Func<object>, object>)value;
                    }

                    break;

                case SkipVirtualRootPathCheckKey:
                    // Any non-bool value, null included, turns the check back on instead of
                    // throwing.
                    skipVirtualRootPathCheck = (value is bool) ? (bool)value : default;
                    break;

                case GetMfaProviderFuncKey:
                    if (value is null) {
                        getMfaProviderFunc = null;
                    } else {
                        if (!(value is Func<Func<string, bool?>>))
                            throw new ArgumentException(Res.GetString(Res.InvalidPropertyValue, name), name);

                        getMfaProviderFunc = (Func<Func<string, bool?>>)value;
                    }

                    break;

                case MfaOptionsKey:
                    // Unlike the delegate properties, null is not accepted here and throws, so MFA
                    // options cannot be cleared this way.
                    if (!(value is IDictionary<string, object> options))
                        throw new ArgumentException(Res.GetString(Res.InvalidPropertyValue, name), name);

                    mfaOptions = options;
                    break;

                default:
                    throw new InvalidOperationException();
            }
        }

        // Expose MFA getter to the FileServer code.
        internal Func<Func<string, bool?>> GetMfaProviderFunc {
            get {
                return getMfaProviderFunc;
            }
        }

        // Expose MFA options to the FileServer code.
        internal IDictionary<string, object> MfaOptions {
            get {
                return mfaOptions;
            }
        }

        /// <summary>
        /// Falls back to "/" for users built without a virtual root, whose start folder is never
        /// set.
        /// </summary>
        internal string GetInitialVirtualPath() {
            return initialVirtualPath ?? "/";
        }

        // Without a virtual root path, the user shell is used; if ShellType is Auto, the file server shell is used.
        internal ShellType ShellType {
            get {
                // A user without a virtual root always gets the user shell, whatever shell type
                // was requested.
                if (virtualRootPath is null)
                    return ShellType.UserShell;

                switch (shellType) {
                    case ShellType.Auto:
                        return ShellType.FileServer;

                    default:
                        return shellType;
                }
            }
        }
    }
}
