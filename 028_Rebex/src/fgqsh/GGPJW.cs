using System;
using System.Collections.Generic;
using System.IO;

namespace fgqsh
{
	/// <summary>
	/// Represents a server user with an optional virtual root directory, initial directory and shell type.
	/// </summary>
	public class ggpjw : otiua, sicys
	{
		private const string RunImpersonatedFuncName = "RunImpersonatedFunc";
		private mtfif fileSystem;
		private string virtualRoot;
		private string initialPath;
		private vngmd userShellType;

		private System.Func<System.Func<object>, object> runImpersonatedFunc;
		private bool skipVirtualRootPathCheck;
		private System.Func<System.Func<string, bool?>> getMfaProviderFunc;
		private IDictionary<string, object> mfaOptions;
		private const string SkipVirtualRootPathCheckName = "SkipVirtualRootPathCheck";
		private const string GetMfaProviderFuncName = "GetMfaProviderFunc";
		private const string MfaOptionsName = "MfaOptions";

		private readonly object syncRoot = new object();

		/// <summary>
		/// Creates <see cref="ggpjw"/> object with the specified user name and password.
		/// </summary>
		/// <param name="userName">The user's login name.</param>
		/// <param name="password">The user's password.</param>
		public ggpjw(string userName, string password) :
			this(userName, password, (string)null, (string)null, vngmd.hoekq)
		{
		}

		/// <summary>
		/// Creates <see cref="ggpjw"/> object with the specified user name, password and disk root directory.
		/// </summary>
		/// <param name="userName">The user's login name.</param>
		/// <param name="password">The user's password.</param>
		/// <param name="virtualRootPath">The user's disk root directory.</param>
		public ggpjw(string userName, string password, string virtualRootPath) :
			this(userName, password, virtualRootPath, (string)null, vngmd.hoekq)
		{
		}

		/// <summary>
		/// Creates <see cref="ggpjw"/> object with the specified user name, password, file system provider and disk root directory.
		/// </summary>
		/// <param name="userName">The user's login name.</param>
		/// <param name="password">The user's password.</param>
		/// <param name="provider">File system access provider.</param>
		/// <param name="virtualRootPath">The user's disk root directory.</param>
		public ggpjw(string userName, string password, ibhbm provider, string virtualRootPath) :
			this(userName, password, provider, virtualRootPath, (string)null, vngmd.hoekq)
		{
		}

		/// <summary>
		/// Creates <see cref="ggpjw"/> object with the specified user name, password and shell type.
		/// </summary>
		/// <param name="userName">The user's login name.</param>
		/// <param name="password">The user's password.</param>
		/// <param name="shellType">The type of the user's shell.</param>
		public ggpjw(string userName, string password, vngmd shellType) :
			this(userName, password, (string)null, (string)null, shellType)
		{
		}

		/// <summary>
		/// Creates <see cref="ggpjw"/> object with the specified user name, password, disk root directory and shell type.
		/// </summary>
		/// <param name="userName">The user's login name.</param>
		/// <param name="password">The user's password.</param>
		/// <param name="virtualRootPath">The user's disk root directory.</param>
		/// <param name="shellType">The type of the user's shell.</param>
		public ggpjw(string userName, string password, string virtualRootPath, vngmd shellType) :
			this(userName, password, virtualRootPath, (string)null, shellType)
		{
		}

		/// <summary>
		/// Creates <see cref="ggpjw"/> object with the specified user name, password, file system provider, disk root directory and shell type.
		/// </summary>
		/// <param name="userName">The user's login name.</param>
		/// <param name="password">The user's password.</param>
		/// <param name="provider">File system access provider.</param>
		/// <param name="virtualRootPath">The user's disk root directory.</param>
		/// <param name="shellType">The type of the user's shell.</param>
		public ggpjw(string userName, string password, ibhbm provider, string virtualRootPath, vngmd shellType) :
			this(userName, password, provider, virtualRootPath, (string)null, shellType)
		{
		}

		/// <summary>
		/// Creates <see cref="ggpjw"/> object with the specified user name, password, disk root directory and initial user directory.
		/// </summary>
		/// <param name="userName">The user's login name.</param>
		/// <param name="password">The user's password.</param>
		/// <param name="virtualRootPath">The user's disk root directory.</param>
		/// <param name="initialVirtualPath">The user's initial directory. A leading "/" is added when missing.</param>
		public ggpjw(string userName, string password, string virtualRootPath, string initialVirtualPath) :
			this(userName, password, (ibhbm)null, virtualRootPath, initialVirtualPath, vngmd.hoekq)
		{
		}

		/// <summary>
		/// Creates <see cref="ggpjw"/> object with the specified user name, password, file system provider, disk root directory and initial user directory.
		/// </summary>
		/// <param name="userName">The user's login name.</param>
		/// <param name="password">The user's password.</param>
		/// <param name="provider">File system access provider.</param>
		/// <param name="virtualRootPath">The user's disk root directory.</param>
		/// <param name="initialVirtualPath">The user's initial directory. A leading "/" is added when missing.</param>
		public ggpjw(string userName, string password, ibhbm provider, string virtualRootPath, string initialVirtualPath) :
			this(userName, password, provider, virtualRootPath, initialVirtualPath, vngmd.hoekq)
		{
		}

		internal ggpjw(string userName, string password, string virtualRootPath, string initialVirtualPath, vngmd shellType) :
			this(userName, password, (ibhbm)null, virtualRootPath, initialVirtualPath, shellType)
		{
		}

		internal ggpjw(string userName, string password, ibhbm provider, string virtualRootPath, string initialVirtualPath, vngmd shellType) :
			base(userName, password)
		{
			// Without a virtual root or a provider nothing about the file system or initial folder is set, so
			// initialPath stays null and besgr falls back to "/".
			if (virtualRootPath != null || provider != null)
			{
				opvqe(provider, virtualRootPath);

				// Backslashes become forward slashes and a missing leading slash is added, so
				// "docs\\in" becomes "/docs/in" and an empty or null value becomes "/".
				initialPath = string.IsNullOrEmpty(initialVirtualPath) ?
					"/" : initialVirtualPath.Replace('\\', '/');

				if (!initialPath.StartsWith("/"))
				{
					initialPath = "/" + initialPath;
				}
			}

			// The shell type is checked after the root is applied, so a bad root path throws its
			// own exception before an unsupported shell type is reported.
			switch (shellType)
			{
				case vngmd.hoekq:
				case vngmd.ydekq:
				case vngmd.wmkgf:
					break;

				default:
					throw hrqsn.yyskp(
						"shellType",
						shellType,
						"Unsupported shell type.");
			}
			userShellType = shellType;
		}

		private ggpjw(otiua serverUser) :
			base(serverUser)
		{
		}

		internal static ggpjw avwxy(otiua serverUser)
		{
			// Returns the same instance when it already is a ggpjw; otherwise wraps it, leaving
			// root, initial path and shell type unset.
			return serverUser as ggpjw ?? new ggpjw(serverUser);
		}

		private static string NormalizeVirtualRootPath(string path)
		{
			if (path == null)
			{
				return null;
			}

			// Relative paths are rejected before GetFullPath, which would otherwise resolve them
			// against the process's current folder.
			if (!Path.IsPathRooted(path))
			{
				throw new ArgumentException(
					"An invalid (non-absolute) path was supplied for a virtual root path");
			}

			// A UNC path needs a separator after the server name with something following it, so
			// "\\\\server" and "\\\\server\\" are both rejected.
			if (path.StartsWith(@"\\"))
			{
				var separatorIndex = path.IndexOf('\\', 2);
				if (separatorIndex < 0 || separatorIndex == path.Length - 1)
				{
					throw new ArgumentException(
						"Invalid UNC path specified",
						nameof(path)
					);
				}
			}

			path = Path.GetFullPath(path);

			// After full resolution, kvzkg.ptrze decides whether the path may serve as a root; the
			// error text says the file system root is refused.
			if (!kvzkg.ptrze(path))
			{
				throw new ArgumentException(
					"The root of the filesystem is not a permitted root path", nameof(path));
			}
			return path;
		}

		/// <exclude/>
		public void opvqe(ibhbm provider, string virtualRootPath = null)
		{
			mtfif userFileSystem = null;

			if (provider != null)
			{
				virtualRootPath = virtualRootPath ?? "/";

				var pathProvider = provider.dpzfk<ccsei>();
				var fileSystemProvider = provider.dpzfk<fahte>();
				if (pathProvider != null && fileSystemProvider != null)
				{
					// The check is skipped only when "SkipVirtualRootPathCheck" was set to true
					// through sicys.kncdn.
					if (!skipVirtualRootPathCheck)
					{
						// The provider's base path and the requested root are joined with "/", so
						// a root of "/" yields the base path followed by "//".
						var rootPath = new pnxfd(pathProvider.bowrx + "/" + virtualRootPath);
						if (!pathProvider.hymez(rootPath))
						{
							throw new ArgumentException(
								"The root of the filesystem is not a permitted root path", nameof(virtualRootPath));
						}
					}
					userFileSystem = fileSystemProvider.tvako;
				}

				// Reached when the provider lacks either needed service or exposes no file system,
				// so a non-null provider never leaves fileSystem null.
				if (userFileSystem == null)
				{
					throw new InvalidOperationException("Unsupported provider type for this method.");
				}
			}
			else
			{
				if (virtualRootPath == null)
				{
					throw new ArgumentException(
						"A virtual root path must be specified.", nameof(virtualRootPath));
				}

				virtualRootPath = NormalizeVirtualRootPath(virtualRootPath);
			}

			// Both fields are swapped together under the lock so cygua never reads a root paired
			// with another call's file system.
			lock (syncRoot)
			{
				fileSystem = userFileSystem;
				virtualRoot = virtualRootPath;
			}
		}

		/// <summary>
		/// Returns null when no virtual root is set or when the server offers no default file
		/// system.
		/// </summary>
		internal mtfif cygua(bdirf server, erdou session, tkbgz context)
		{
			mtfif userFileSystem;

			string rootPath;

			// A consistent snapshot of file system and root is taken once; later work uses only
			// these locals.
			lock (syncRoot)
			{
				userFileSystem = fileSystem;
				rootPath = virtualRoot;
			}

			if (rootPath == null)
			{
				return null;
			}

			if (userFileSystem == null)
			{
				userFileSystem = server.kgltt();
				if (userFileSystem == null)
				{
					return null;
				}
			}

			// Read once into a local so a concurrent change through kncdn cannot be seen as null
			// after the check.
			var impersonate = runImpersonatedFunc;
			if (impersonate != null)
			{
				userFileSystem = new btako(userFileSystem, impersonate);
			}

			return new dyuhx(server, session, userFileSystem, rootPath, this, context);
		}

		object sicys.ebbyt(string innerName)
		{
			if (innerName == "RunImpersonatedFunc") return runImpersonatedFunc;
			if (innerName == "SkipVirtualRootPathCheck") return skipVirtualRootPathCheck;
			if (innerName == "GetMfaProviderFunc") return getMfaProviderFunc;
			if (innerName == "MfaOptions") return mfaOptions;
			throw new InvalidOperationException("Invalid value passed in innerName parameter.");
		}

		void sicys.kncdn(string innerName, object value)
		{
			// Null clears a delegate; any other value of the wrong type throws. For the skip flag
			// a non-bool counts as false, and MfaOptions refuses null.
			if (innerName == "RunImpersonatedFunc") { if (value == null) { runImpersonatedFunc = null; } else { var func = value as System.Func<System.Func<object>, object>; if (func == null) { throw new System.ArgumentException("Invalid value type.", nameof(value)); } runImpersonatedFunc = func; } }
			else if (innerName == "SkipVirtualRootPathCheck") { skipVirtualRootPathCheck = value is bool && (bool)value; }
			else if (innerName == "GetMfaProviderFunc") { if (value == null) { getMfaProviderFunc = null; } else { var func = value as System.Func<System.Func<string, bool?>>; if (func == null) { throw new System.ArgumentException("Invalid value type.", nameof(value)); } getMfaProviderFunc = func; } }
			else if (innerName == "MfaOptions") { var options = value as System.Collections.Generic.IDictionary<string, object>; if (options == null) { throw new System.ArgumentException("Invalid value type.", nameof(value)); } mfaOptions = options; }
			else { throw new InvalidOperationException("Invalid value passed in innerName parameter."); }
		}

		internal System.Func<System.Func<string, bool?>> ajbsw { get { return getMfaProviderFunc; } }
		internal System.Collections.Generic.IDictionary<string, object> rjxgs { get { return mfaOptions; } }

		internal string besgr()
		{
			return initialPath ?? "/";
		}

		/// <summary>
		/// Without a virtual root this is always wmkgf whatever was requested; otherwise hoekq is
		/// reported as ydekq.
		/// </summary>
		internal vngmd pqzxk
		{
			get
			{
				if (virtualRoot == null)
				{
					return vngmd.wmkgf;
				}

				if (userShellType == vngmd.hoekq)
				{
					return vngmd.ydekq;
				}

				return userShellType;
			}
		}
	}
}
