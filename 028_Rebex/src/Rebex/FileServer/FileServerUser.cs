/*
 * Holds one user's file server settings: a virtual root directory, an initial virtual path, a
 * shell type, and option values set through IOptionAccessor. The root is either a local directory,
 * which must exist, or a root inside a FileSystemProvider whose handler is kept alongside it.
 * SetVirtualRoot writes the handler and root together under syncRoot, and CreateFileSystemHandler
 * reads them back under the same lock. It then builds a per-session handler chain from them, using
 * the server's default handler when none was stored. Options change only later calls: the
 * skip-check flag affects later SetVirtualRoot calls, and the impersonation runner affects
 * handlers created afterwards.
 */
using Rebex;
using System;
using System.Collections.Generic;
using System.IO;
namespace Rebex.FileServer {
public class FileServerUser : ServerUser, IOptionAccessor {
        /// <summary>
        /// Null together with a non-null rootPath means a local directory root, and
        /// CreateFileSystemHandler then uses the server's default handler.
        /// </summary>
        private FileSystemHandler fileSystemHandler;
        /// <summary>
        /// Null means no virtual root: CreateFileSystemHandler returns null and EffectiveShellType
        /// reports Empty.
        /// </summary>
        private string rootPath;
        /// <summary>
        /// Stays null unless the constructor received a root or a provider; GetInitialVirtualPath
        /// substitutes its default in that case.
        /// </summary>
        private string initialPath;
        private ShellType shellType;
        /// <summary>
        /// When set, every handler created by CreateFileSystemHandler is wrapped in an
        /// ImpersonatingFileSystemHandler that runs through this delegate.
        /// </summary>
        private Func<Func<object>, object> runImpersonated;
        /// <summary>
        /// Read only by the provider branch of SetVirtualRoot, so it must be set before the root it
        /// should affect.
        /// </summary>
        private bool skipVirtualRootPathCheck;
        private Func<Func<string, bool?>> getMfaProvider;
        private IDictionary<string, object> mfaOptions;
        private const string RunImpersonatedFuncKey = "RunImpersonatedFunc";
        private const string SkipVirtualRootPathCheckKey = "SkipVirtualRootPathCheck";
        private const string GetMfaProviderFuncKey = "GetMfaProviderFunc";
        private const string MfaOptionsKey = "MfaOptions";
        /// <summary>
        /// Each overload below fills omitted arguments with null (root, provider, initial path) or
        /// ShellType.Default, then chains to the six-argument constructor.
        /// </summary>
        public FileServerUser(string userName, string password): this(userName, password, (string)null, (string)null, ShellType.Default) {
        }
        public FileServerUser(string userName, string password, string virtualRootPath): this(userName, password, virtualRootPath, null, ShellType.Default) {
        }
        public FileServerUser(string userName, string password, FileSystemProvider provider, string virtualRootPath): this(userName, password, provider, virtualRootPath, null, ShellType.Default) {
        }
        public FileServerUser(string userName, string password, ShellType shellType): this(userName, password, (string)null, (string)null, shellType) {
        }
        public FileServerUser(string userName, string password, string virtualRootPath, ShellType shellType): this(userName, password, virtualRootPath, null, shellType) {
        }
        public FileServerUser(string userName, string password, FileSystemProvider provider, string virtualRootPath, ShellType shellType): this(userName, password, provider, virtualRootPath, null, shellType) {
        }
        public FileServerUser(string userName, string password, string virtualRootPath, string initialVirtualPath): this(userName, password, (FileSystemProvider)null, virtualRootPath, initialVirtualPath, ShellType.Default) {
        }
        public FileServerUser(string userName, string password, FileSystemProvider provider, string virtualRootPath, string initialVirtualPath): this(userName, password, provider, virtualRootPath, initialVirtualPath, ShellType.Default) {
        }
        internal FileServerUser(string userName, string password, string virtualRootPath, string initialVirtualPath, ShellType shellType): this(userName, password, (FileSystemProvider)null, virtualRootPath, initialVirtualPath, shellType) {
        }
        /// <summary>
        /// Guards fileSystemHandler and rootPath as a pair, so a handler is never created from one
        /// call's handler and another call's root.
        /// </summary>
        private readonly object syncRoot = new object();
        internal FileServerUser(string userName, string password, FileSystemProvider provider, string virtualRootPath, string initialVirtualPath, ShellType shellType): base(userName, password) {
            // With neither a root nor a provider, the user gets no file system and initialPath
            // stays null.
            if (virtualRootPath != null || provider != null) {
                SetVirtualRoot(provider, virtualRootPath);
                // The initial path is only set when a root or a provider is given; otherwise
                // GetInitialVirtualPath falls back to its default.
                initialPath = (string.IsNullOrEmpty(initialVirtualPath) ? global::b.q(24679) : initialVirtualPath.Replace(global::b.q(24677), global::b.q(24679)));
                // A null or empty initial path becomes b.q(24679); otherwise each b.q(24677) is
                // replaced by it, and it is prefixed here if the result does not already start
                // with it.
                if (!initialPath.StartsWith(global::b.q(24679))) {
                    initialPath = (global::b.q(24679) + initialPath);
                }
            }
            // Only Default, Empty and Scp are accepted. This check runs after SetVirtualRoot, so a
            // bad root is reported before a bad shell type.
            switch (shellType) {
                case ShellType.Default:
                case ShellType.Empty:
                case ShellType.Scp:
                    break;
                default:
                    throw ExceptionHelper.ArgumentOutOfRange(global::b.q(20433), shellType, global::b.q(20447));
            }
            this.shellType = shellType;
        }
        private FileServerUser(ServerUser serverUser): base(serverUser) {
        }
        /// <summary>
        /// Returns the argument itself when it is already a FileServerUser; otherwise it wraps a
        /// copy that has no root, so that copy's EffectiveShellType is Empty and
        /// CreateFileSystemHandler returns null.
        /// </summary>
        internal static FileServerUser FromServerUser(ServerUser user) {
            FileServerUser r = user as FileServerUser;
            if ((r == null)) {
                r = new FileServerUser(user);
            }
            return r;
        }
        /// <summary>
        /// Null passes through unchanged, relative paths are rejected, and rooted paths are made
        /// full and must name an existing directory.
        /// </summary>
        private static string NormalizeVirtualRootPath(string path) {
            if ((path != null)) {
                if (Path.IsPathRooted(path)) {
                    // For paths starting with b.q(20363), a b.q(24677) must appear at or after
                    // index 2 and must not be the last character, or an ArgumentException is
                    // thrown.
                    if (path.StartsWith(global::b.q(20363))) {
                        int num = path.IndexOf(global::b.q(24677), 2);
                        if (((num < 0) 
                                    || (num == (path.Length - 1)))) {
                            throw new ArgumentException(global::b.q(20360), global::b.q(20382));
                        }

                    }

                    path = Path.GetFullPath(path);
                }
                else {
                    throw new ArgumentException(global::b.q(20407));
                }

                // The existence check runs on the full path that GetFullPath produced, so the
                // stored root is the one that was checked.
                if (!PathHelper.IsExistingDirectory(path)) {
                    throw new ArgumentException(global::b.q(20334), global::b.q(20382));
                }

            }
            return path;
        }
        /// <summary>
        /// With a provider, the root defaults to b.q(24679) and the handler comes from the
        /// provider's FileSystemHandlerSource. Without a provider, a root is required, must be an
        /// existing local directory, and the stored handler is null.
        /// </summary>
        public void SetVirtualRoot(FileSystemProvider provider, string virtualRootPath = null) {
            FileSystemHandler handler = null;
            if ((provider != null)) {
                virtualRootPath = (virtualRootPath ?? global::b.q(24679));
                ServiceHost services = provider;
                LocalStorage storage = services.GetService<LocalStorage>();
                FileSystemHandlerSource source = services.GetService<FileSystemHandlerSource>();
                if (((storage != null) 
                            && (source != null))) {
                    // The constructor calls this before any option can be set, so roots given to a
                    // constructor are always checked.
                    if (!skipVirtualRootPathCheck) {
                        // The node path is formed by concatenating storage.RootPath, b.q(20231)
                        // and the virtual root, in that order.
                        NodePath rootNodePath = new NodePath(storage.RootPath + global::b.q(20231) + virtualRootPath);
                        if (!((IDirectoryProbe)storage).DirectoryExists(rootNodePath)) {
                            throw new ArgumentException(global::b.q(20334), global::b.q(20382));
                        }

                    }

                    handler = source.Handler;
                }

                // Reached when either service is missing or the source's Handler is null; the
                // fields are then left unchanged.
                if ((handler == null)) {
                    throw new InvalidOperationException(global::b.q(20229));
                }

            }
            else {
                if ((virtualRootPath == null)) {
                    throw new ArgumentException(global::b.q(20294), global::b.q(30566));
                }

                virtualRootPath = NormalizeVirtualRootPath(virtualRootPath);
            }

            // Handlers created after this call use the new pair.
            lock (syncRoot) {
                fileSystemHandler = handler;
                rootPath = virtualRootPath;
            }
        }
        /// <summary>
        /// Takes a snapshot of handler and root under the lock. It returns null when there is no
        /// root, or when there is no stored handler and the server has no default. Otherwise the
        /// virtual-root wrapper is always the outermost layer, with the impersonation wrapper, if
        /// any, inside it.
        /// </summary>
        internal FileSystemHandler CreateFileSystemHandler(FileServerEngine server, SessionChannel session, SessionContext context) {
            FileSystemHandler handler;
            string root;
            lock (syncRoot) {
                handler = fileSystemHandler;
                root = rootPath;
            }
            if ((root == null)) {
                return null;
            }
            if ((handler == null)) {
                handler = server.GetDefaultHandler();
                if ((handler == null)) {
                    return null;
                }
            }
            // The runner is read once, so clearing it concurrently does not affect this handler.
            Func<Func<object>, object> runner = runImpersonated;
            if ((runner != null)) {
                handler = new ImpersonatingFileSystemHandler(handler, runner);
            }
            return new VirtualRootFileSystemHandler(server, session, handler, root, this, context);
        }
        /// <summary>
        /// Matches the name against four string values and returns the matching field, boxing the
        /// bool flag; any other name throws InvalidOperationException.
        /// </summary>
        object IOptionAccessor.GetOption(string name) {
            if ((name == global::b.q(20687))) {
                return runImpersonated;
            }
            if ((name == global::b.q(20643))) {
                return skipVirtualRootPathCheck;
            }
            if ((name == global::b.q(20666))) {
                return getMfaProvider;
            }
            if ((name == global::b.q(20623))) {
                return mfaOptions;
            }
            throw new InvalidOperationException(global::b.q(19489));
        }
        /// <summary>
        /// Null clears the impersonation runner and the MFA provider. A value of the wrong delegate
        /// type, and also null for the MFA options, throws ArgumentException. Unknown names throw
        /// InvalidOperationException.
        /// </summary>
        void IOptionAccessor.SetOption(string name, object value) {
            if ((name == global::b.q(20687))) {
                if ((value == null)) {
                    runImpersonated = null;
                    return;
                }
                Func<Func<object>, object> runner = value as Func<Func<object>, object>;
                if ((runner == null)) {
                    throw new ArgumentException(global::b.q(19509), global::b.q(19467));
                }

                runImpersonated = runner;
                return;
            }
            if ((name == global::b.q(20643))) {
                // Any non-bool value, including null or the string "true", sets the flag to false.
                skipVirtualRootPathCheck = ((value is bool) 
                            ? ((bool)(value)) : false);
                return;
            }
            if ((name == global::b.q(20666))) {
                if ((value == null)) {
                    getMfaProvider = null;
                    return;
                }
                Func<Func<string, bool?>> providerFunc = value as Func<Func<string, bool?>>;
                if ((providerFunc == null)) {
                    throw new ArgumentException(global::b.q(19509), global::b.q(19467));
                }

                getMfaProvider = providerFunc;
                return;
            }
            if ((name == global::b.q(20623))) {
                IDictionary<string, object> options = value as IDictionary<string, object>;
                if ((options == null)) {
                    throw new ArgumentException(global::b.q(19509), global::b.q(19467));
                }

                mfaOptions = options;
                return;
            }
            throw new InvalidOperationException(global::b.q(19489));
        }
        internal Func<Func<string, bool?>> MfaProviderFunc {
            get {
                return getMfaProvider;
            }
        }
        internal IDictionary<string, object> MfaOptions {
            get {
                return mfaOptions;
            }
        }
        /// <summary>
        /// Returns b.q(24679) for users built without a root or provider, including copies made by
        /// FromServerUser.
        /// </summary>
        internal string GetInitialVirtualPath() {
            return (initialPath ?? global::b.q(24679));
        }
        /// <summary>
        /// With no root the result is Empty whatever was configured; otherwise Default maps to Scp,
        /// and Empty and Scp pass through. For example, Default with a root gives Scp, and Scp
        /// without a root gives Empty.
        /// </summary>
        internal ShellType EffectiveShellType {
            get {
                if ((rootPath == null)) {
                    return ShellType.Empty;
                }
                switch (shellType) {
                    case ShellType.Default:
                        return ShellType.Scp;

                    default:
                        return shellType;
                }
            }
        }
    }
}
