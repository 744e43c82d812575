/*
 * Publishes one bound root, a path plus an optional handler, as a file system, and builds a
 * per-request handler for it on demand. The constructors that receive a remote path bind the root
 * straight away and store a normalized virtual path. Otherwise, BindRoot must run before
 * CreateHandler returns anything. BindRoot and CreateHandler exchange rootHandler and rootPath
 * under syncRoot. The adfdb members read and write a fixed set of named options. Those options
 * change the behaviour of later BindRoot, CreateHandler and MFA provider lookups.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Threading.Tasks;

namespace grcdc
{
	/// <summary>
	/// Represents an implementation of the <see cref="T:grcdc.rspmx" /> abstract class and the <see cref="T:grcdc.adfdb" /> interface that publishes a virtual root directory to the File Server.
	/// </summary>
	/// <seealso cref="T:grcdc.rspmx" />
	/// <seealso cref="T:grcdc.adfdb" />
	public class VirtualRootFileSystem : rspmx, adfdb
	{
		/// <summary>
		/// Handler bound together with rootPath; it stays null when binding used a real path
		/// without a preset, and CreateHandler then asks the session for one.
		/// </summary>
		private phvhi rootHandler;

		private string virtualPath;

		/// <summary>
		/// Null means no root is bound: CreateHandler returns null, and
		/// EffectiveWriteProtectionMode reports uxxfy.
		/// </summary>
		private string rootPath;

		private iozww protectionMode;

		/// <summary>
		/// The string values of these name constants are the keys accepted by rlgbh and doiwq,
		/// which compare against the same literals.
		/// </summary>
		private const string RunImpersonatedFuncName = "RunImpersonatedFunc";

		private Func<Func<object>, object> runImpersonatedFunc;

		private const string SkipVirtualRootPathCheckName = "SkipVirtualRootPathCheck";

		private bool skipVirtualRootPathCheck;

		private const string GetMfaProviderFuncName = "GetMfaProviderFunc";

		private Func<Func<string, bool?>> getMfaProviderFunc;

		private IDictionary<string, object> mfaOptions;

		private const string MfaOptionsName = "MfaOptions";

		private IDictionary<string, object> mfaSettings;

		private const string MfaSettingsName = "MfaSettings";

		/// <summary>
		/// Guards the rootHandler/rootPath pair, so a reader never sees a handler from one BindRoot
		/// call with a path from another.
		/// </summary>
		private readonly object syncRoot = new object();

		/// <summary>
		/// Initializes a new instance of the <see cref="VirtualRootFileSystem" /> class.
		/// </summary>
		public VirtualRootFileSystem(string virtualRootRealPath, string root)
			: this(virtualRootRealPath, root, (string)null, (string)null, iozww.vohpu)
		{
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="VirtualRootFileSystem" /> class.
		/// </summary>
		public VirtualRootFileSystem(string virtualRootRealPath, string root, string remotePath)
			: this(virtualRootRealPath, root, remotePath, (string)null, iozww.vohpu)
		{
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="VirtualRootFileSystem" /> class.
		/// </summary>
		public VirtualRootFileSystem(string virtualRootRealPath, string root, ygvpl preset, string remotePath)
			: this(virtualRootRealPath, root, preset, remotePath, (string)null, iozww.vohpu)
		{
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="VirtualRootFileSystem" /> class.
		/// </summary>
		public VirtualRootFileSystem(string virtualRootRealPath, string root, iozww writeProtectionMode)
			: this(virtualRootRealPath, root, (string)null, (string)null, writeProtectionMode)
		{
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="VirtualRootFileSystem" /> class.
		/// </summary>
		public VirtualRootFileSystem(string virtualRootRealPath, string root, string remotePath, iozww writeProtectionMode)
			: this(virtualRootRealPath, root, remotePath, (string)null, writeProtectionMode)
		{
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="VirtualRootFileSystem" /> class.
		/// </summary>
		public VirtualRootFileSystem(string virtualRootRealPath, string root, ygvpl preset, string remotePath, iozww writeProtectionMode)
			: this(virtualRootRealPath, root, preset, remotePath, (string)null, writeProtectionMode)
		{
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="VirtualRootFileSystem" /> class.
		/// </summary>
		public VirtualRootFileSystem(string virtualRootRealPath, string root, string remotePath, string rootVirtualPath)
			: this(virtualRootRealPath, root, (ygvpl)null, remotePath, rootVirtualPath, iozww.vohpu)
		{
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="VirtualRootFileSystem" /> class.
		/// </summary>
		public VirtualRootFileSystem(string virtualRootRealPath, string root, ygvpl preset, string remotePath, string rootVirtualPath)
			: this(virtualRootRealPath, root, preset, remotePath, rootVirtualPath, iozww.vohpu)
		{
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="VirtualRootFileSystem" /> class.
		/// </summary>
		internal VirtualRootFileSystem(string virtualRootRealPath, string root, string remotePath, string rootVirtualPath, iozww writeProtectionMode)
			: this(virtualRootRealPath, root, null, remotePath, rootVirtualPath, writeProtectionMode)
		{
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="VirtualRootFileSystem" /> class.
		/// </summary>
		internal VirtualRootFileSystem(string virtualRootRealPath, string root, ygvpl preset, string remotePath, string rootVirtualPath, iozww writeProtectionMode)
			: base(virtualRootRealPath, root)
		{
			// Without a remote path nothing is bound here, and virtualPath stays null, so
			// GetVirtualPath falls back to "/". This BindRoot call always runs with
			// skipVirtualRootPathCheck still false, because options can only be set after
			// construction.
			if (remotePath != null)
			{
				BindRoot(preset, remotePath);
				// Example: "data\\in" becomes "data/in" and then "/data/in"; null or empty becomes
				// "/".
				virtualPath = ((!string.IsNullOrEmpty(rootVirtualPath)) ? rootVirtualPath.Replace("\\", "/") : "/");
				if (!virtualPath.StartsWith("/"))
				{
					virtualPath = "/" + virtualPath;
				}
			}
			// The uint cast also turns negative values into large ones, so only 0, 1 and 2 pass.
			if ((uint)writeProtectionMode > 2u)
			{
				throw ycxbn.pmgwg("writeProtectionMode", writeProtectionMode, "grcdc.iozww");
			}
			protectionMode = writeProtectionMode;
		}

		/// <summary>
		/// Copies from another provider without binding anything, so rootPath stays null until
		/// BindRoot is called.
		/// </summary>
		private VirtualRootFileSystem(rspmx source)
			: base(source)
		{
		}

		internal static VirtualRootFileSystem FromProvider(rspmx source)
		{
			// An existing instance is reused as is; any other provider is wrapped in an unbound
			// copy.
			return (source as VirtualRootFileSystem) ?? new VirtualRootFileSystem(source);
		}

		private static string NormalizeRootPath(string path)
		{
			if (path == null)
			{
				return null;
			}
			// Relative paths are rejected before GetFullPath, so the result can never depend on
			// the process's current directory.
			if (!Path.IsPathRooted(path))
			{
				throw new ArgumentException(global::cf.cu(19954));
			}
			if (path.StartsWith(global::cf.cu(19854)))
			{
				// For paths with this prefix, a backslash must appear at or after index 2 and must
				// not be the final character; otherwise the path is rejected.
				int num = path.IndexOf("\\", 2);
				if (num < 0 || num == path.Length - 1)
				{
					throw new ArgumentException("UNC paths need to specify more segments.", "virtualRootPath");
				}
			}
			path = Path.GetFullPath(path);
			// The full path is checked after GetFullPath, so segments such as ".." have already
			// been resolved when spztp.txrmd judges it.
			if (!spztp.txrmd(path))
			{
				throw new ArgumentException("The supplied path leaves the base path.", "virtualRootPath");
			}
			return path;
		}

		/// <summary>
		/// Initializes and binds a path to the virtual root.
		/// </summary>
		/// <param name="preset">An optional preset providing the directory and the handler to bind.</param>
		/// <param name="rootVirtualPath">The root path to bind.</param>
		/// <exception cref="T:System.ArgumentException">Thrown if paths violate the path security requirements or were inaccessible.</exception>
		public void BindRoot(ygvpl preset, string rootVirtualPath = null)
		{
			phvhi handler = null;
			// With no preset, a real path is required and is normalized; no handler is set, so
			// CreateHandler later gets one from the session.
			if (preset == null)
			{
				if (rootVirtualPath == null)
				{
					throw new ArgumentException(global::cf.cu(19777), "virtualRootRealPath");
				}
				rootVirtualPath = NormalizeRootPath(rootVirtualPath);
			}
			else
			{
				// With a preset, the path is relative to the preset's directory and defaults to
				// "/".
				rootVirtualPath = rootVirtualPath ?? "/";
				qwewm settings = preset;
				if (settings != null)
				{
					ecrjh directory = settings.opnpb<ecrjh>();
					kkcys handlerSource = settings.opnpb<kkcys>();
					if (directory != null && handlerSource != null)
					{
						// The bound path must pass the directory's fqrhg check on the combined
						// entry unless the SkipVirtualRootPathCheck option is true.
						if (!skipVirtualRootPathCheck)
						{
							figwy rootEntry = new figwy(directory.bilqk + global::cf.cu(19714) + rootVirtualPath);
							if (!((rsesy)directory).fqrhg(rootEntry))
							{
								throw new ArgumentException(global::cf.cu(19881), global::cf.cu(19865));
							}
						}
						handler = handlerSource.hidsh;
					}
				}
				// Reached when the preset lacks either the directory or the handler source, so
				// both must be present.
				if (handler == null)
				{
					throw new InvalidOperationException(global::cf.cu(19712));
				}
			}
			lock (syncRoot)
			{
				rootHandler = handler;
				rootPath = rootVirtualPath;
			}
		}

		/// <summary>
		/// The handler and path are read as one snapshot under the lock; the rest of the method
		/// runs unlocked on those copies.
		/// </summary>
		internal phvhi CreateHandler(bbpjs session, csecb context, mpmla request)
		{
			object obj = syncRoot;
			phvhi val;
			string locm;
			Func<Func<object>, object> func;
			lock (obj)
			{
				val = rootHandler;
				locm = rootPath;
			}
			if (locm == null)
			{
				return null;
			}
			if (val == null)
			{
				val = session.fravv();
				if (val == null)
				{
					return null;
				}
			}
			func = runImpersonatedFunc;
			if (func != null)
			{
				// When an impersonation function is set, the handler is wrapped in eujii, which
				// receives both the handler and the function.
				val = new eujii(val, func);
			}
			return new zhlce(session, context, val, locm, this, request);
		}

		object adfdb.rlgbh(string name)
		{
			if (string.Equals("RunImpersonatedFunc", name))
			{
				return runImpersonatedFunc;
			}
			if (string.Equals("SkipVirtualRootPathCheck", name))
			{
				return skipVirtualRootPathCheck;
			}
			if (string.Equals("GetMfaProviderFunc", name))
			{
				return getMfaProviderFunc;
			}
			if (string.Equals("MfaOptions", name))
			{
				return mfaOptions;
			}
			if (string.Equals("MfaSettings", name))
			{
				return mfaSettings;
			}
			throw new InvalidOperationException(global::cf.cu(18598));
		}

		void adfdb.doiwq(string name, object value)
		{
			if (string.Equals("RunImpersonatedFunc", name))
			{
				if (value == null)
				{
					runImpersonatedFunc = null;
					return;
				}
				if (!(value is Func<Func<object>, object> func))
				{
					throw new ArgumentException(global::cf.cu(18610), global::cf.cu(18496));
				}
				runImpersonatedFunc = func;
			}
			else if (string.Equals("SkipVirtualRootPathCheck", name))
			{
				// Any non-bool value, including null, turns the check back on.
				skipVirtualRootPathCheck = ((value is bool) ? ((bool)value) : false);
			}
			else if (string.Equals("GetMfaProviderFunc", name))
			{
				if (value == null)
				{
					getMfaProviderFunc = null;
					return;
				}
				if (!(value is Func<Func<string, bool?>> func2))
				{
					throw new ArgumentException(global::cf.cu(18610), global::cf.cu(18496));
				}
				getMfaProviderFunc = func2;
			}
			else if (string.Equals("MfaOptions", name))
			{
				// Null is not an IDictionary, so null is rejected here with ArgumentException
				// rather than clearing the option.
				if (!(value is IDictionary<string, object> dictionary2))
				{
					throw new ArgumentException(global::cf.cu(18610), global::cf.cu(18496));
				}
				mfaOptions = dictionary2;
			}
			else
			{
				// Any name outside the five known keys throws, matching rlgbh.
				if (!string.Equals("MfaSettings", name))
				{
					throw new InvalidOperationException(global::cf.cu(18598));
				}
				if (!(value is IDictionary<string, object> dictionary))
				{
					throw new ArgumentException(global::cf.cu(18610), global::cf.cu(18496));
				}
				mfaSettings = dictionary;
			}
		}

		/// <summary>
		/// The synchronous function wins and pairs with mfaOptions. Otherwise an async function
		/// stored in mfaSettings under "GetMfaProviderFunc" is adapted through pfmgp.iookm and
		/// pairs with mfaSettings. If neither yields a provider, both outputs are null.
		/// </summary>
		internal Func<string, bool?> GetMfaProvider(out IDictionary<string, object> settings)
		{
			Func<Func<string, bool?>> func = getMfaProviderFunc;
			if (func != null)
			{
				settings = mfaOptions;
				return func();
			}
			Func<Func<string, Task<bool?>>> func2 = GetMfaSettingAs<Func<Func<string, Task<bool?>>>>("GetMfaProviderFunc");
			if (func2 != null)
			{
				Func<string, Task<bool?>> mfaAsyncLogic = func2();
				if (mfaAsyncLogic != null)
				{
					settings = mfaSettings;
					return (string username) => pfmgp.iookm(mfaAsyncLogic(username));
				}
			}
			settings = null;
			return null;
		}

		internal Func<string, Task<bool?>> GetAsyncMfaProvider()
		{
			// Looks only in mfaSettings; the synchronous getMfaProviderFunc field is not consulted
			// here.
			return GetMfaSettingAs<Func<Func<string, Task<bool?>>>>("GetMfaProviderFunc")?.Invoke();
		}

		internal object GetMfaSetting(string name)
		{
			IDictionary<string, object> dictionary = mfaSettings;
			object value;
			if (dictionary != null)
			{
				// TryGetValue leaves value null when the key is missing, so a missing key and a
				// missing dictionary both give null.
				dictionary.TryGetValue(name, out value);
			}
			else
			{
				value = null;
			}
			return value;
		}

		internal T GetMfaSettingAs<T>(string name) where T : class
		{
			// A value of another type also yields null, because of the "as" conversion.
			return GetMfaSetting(name) as T;
		}

		internal string GetVirtualPath()
		{
			return virtualPath ?? "/";
		}

		/// <summary>
		/// Gets the write protection mode of the file system.
		/// </summary>
		internal iozww EffectiveWriteProtectionMode
		{
			get
			{
				iozww result = protectionMode;
				string locm = rootPath;
				// An unbound root overrides the configured mode; a bound root with the default
				// enum value is reported as ztubw, and any other configured mode passes through
				// unchanged.
				if (locm == null)
				{
					result = iozww.uxxfy;
				}
				else if (result == default(iozww))
				{
					result = iozww.ztubw;
				}
				return result;
			}
		}
	}
}
