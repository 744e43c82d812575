using System;

namespace jikdl
{
	/// <summary>
	/// Wraps another file system and carries out each of its operations
	/// through a function that runs it in the context of a different user.
	/// </summary>
	internal class ImpersonatingFileSystem : entur
	{
		/// <summary>
		/// Wrapped file system.
		/// </summary>
		private readonly entur innerFileSystem;

		/// <summary>
		/// Invokes the specified function in the context of another user and returns its result.
		/// </summary>
		private System.Func<System.Func<object>, object> runImpersonated;

		/// <summary>
		/// Initializes a new instance of the <see cref="ImpersonatingFileSystem"/> class.
		/// </summary>
		public ImpersonatingFileSystem(entur inner, Func<Func<object>, object> runImpersonatedFunc)
		{
			innerFileSystem = inner;
			runImpersonated = runImpersonatedFunc;
		}

		ohlca entur.hrxtk(String path, String mode) {
			ohlca result;
			// The returned object is wrapped with the same impersonation function, so operations
			// on it also run as the other user, not only its creation.
			result = new apheb((ohlca) runImpersonated(() => innerFileSystem.hrxtk(path, mode)), runImpersonated);

			return result;
		}

		myinh entur.sruqn(String path, kamqa mode, mghjk access) {
			myinh result;
			result = (myinh) runImpersonated(() => innerFileSystem.sruqn(path, mode, access));

			return result;
		}

		void entur.jbdfc(String path) {
			// Void operations return null because the impersonation function only accepts
			// functions that return a value.
			runImpersonated(() => { innerFileSystem.jbdfc(path); return null; });
		}

		void entur.vpwux(String path) {
			runImpersonated(() => { innerFileSystem.vpwux(path); return null; });
		}

		void entur.ushvj(String path) {
			runImpersonated(() => { innerFileSystem.ushvj(path); return null; });
		}

		ixjsh entur.wwjrj(String path) {
			ixjsh result;
			result = (ixjsh) runImpersonated(() => innerFileSystem.wwjrj(path));

			return result;
		}

		void entur.lgilq(String path, ixjsh info) {
			runImpersonated(() => { innerFileSystem.lgilq(path, info); return null; });
		}

		void entur.fdfwd(String sourcePath, String targetPath) {
			runImpersonated(() => { innerFileSystem.fdfwd(sourcePath, targetPath); return null; });
		}

		void entur.vltkv(String sourcePath, String targetPath) {
			runImpersonated(() => { innerFileSystem.vltkv(sourcePath, targetPath); return null; });
		}

		/// <summary>
		/// This call is not impersonated; it goes directly to the wrapped file system in the
		/// caller's own context.
		/// </summary>
		stobb entur.eksiv() {
			return innerFileSystem.eksiv();
		}
	}
}
