/*
 * Presents a user's path mappings as a file system rooted at the user's name. Create builds a
 * vjicg from user.PathMappings and passes it to the private constructor. The constructor registers
 * the vjicg's xndwd as "Mounted files". When the impersonation data carries a ugkuq token, it also
 * attaches an "Impersonator" delegate that runs callbacks under that token. Dispose releases the
 * mounted file system and the impersonation data exactly once.
 */
using Microsoft.Win32.SafeHandles;
using Rebex.FileSystem;
using Rebex.SftpServer.Users;
using System;
using System.Diagnostics;
using System.Security.Principal;
using System.Threading;

namespace garrito
{
	public class UserFileSystem : hjfxg, IDisposable
	{
		public const string MountPath = "/mount";
		private readonly vjicg mountedFileSystem;
		private readonly buazz impersonationData;
		private int disposed;

		// Instances of this class are always created via factory method and the constructor is private

		private UserFileSystem(User user, vjicg fs, buazz impersonationData)
			: base(
					rootName: user.Username,
					rootDescription: null
				)
		{
			// A null user fails earlier, in the base call that reads user.Username.
			if(impersonationData == null) throw new ArgumentNullException(nameof(impersonationData));

			this.user = user;
			this.fwxdv(fs.xndwd, "Mounted files");

			this.mountedFileSystem = fs;
			this.impersonationData = impersonationData;

			if(this.impersonationData.ugkuq != null)
			{
				pulzd.caamc(this, "Impersonator", CreateImpersonator(this.impersonationData.ugkuq));
			}
		}

		public static UserFileSystem Create(User user, buazz impersonationData)
		{
			vjicg x = new vjicg(user.PathMappings);
			UserFileSystem r = new UserFileSystem(user, x, impersonationData);
			return r;
		}

		public buazz ImpersonationData
		{
			get => impersonationData;
		}

		//-------------------------------------------------------------------------
		#region User - User account reference (with all the settings inside)

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private readonly User user;

		public User User
		{
			get => this.user;
		}

		#endregion

		public void Dispose()
		{
			// Interlocked.Exchange lets only the first caller through, even when calls are
			// concurrent.
			if(Interlocked.Exchange(ref this.disposed, 1) == 0)
			{
				this.mountedFileSystem?.Dispose();
				this.impersonationData?.Dispose();
			}
		}

		internal static Func<Func<object>, object> CreateImpersonator(SafeAccessTokenHandle token)
		{
			// Each call runs the given function under the token's Windows identity and returns its
			// result.
			return action => WindowsIdentity.RunImpersonated(token, action);
		}
	}
}
