using System;
using Rebex.IO.FileSystem;

namespace Rebex.Net.Servers
{
	/// <summary>
	/// Wraps a file system and runs its operations through a given function,
	/// e.g. to execute them under a different identity.
	/// </summary>
	internal class ImpersonatingFileSystem : IFileSystem
	{
		private readonly IFileSystem innerFileSystem;
		private readonly Func<Func<object>, object> runImpersonatedFunc;

		/// <summary>
		/// Runs the methods of the inner file system (except <see cref="IFileSystem.GetPathConvention"/>)
		/// through the given function. Directories returned by <see cref="IFileSystem.GetDirectory(string, string)"/>
		/// are wrapped in <see cref="ImpersonatingDirectory"/>.
		/// </summary>
		/// <param name="inner">Filesystem to impersonate.</param>
		/// <param name="runImpersonatedFunc">Function to execute to impersonate method calls.</param>
		public ImpersonatingFileSystem(IFileSystem inner, Func<Func<object>, object> runImpersonatedFunc)
		{
			// Arguments are not checked here; a null shows up only later, in
			// ImpersonatingDirectory's constructor or on the first call.
			innerFileSystem = inner;
			this.runImpersonatedFunc = runImpersonatedFunc;
		}

		/// <summary>
		/// See <see cref="IFileSystem.GetDirectory"/>
		/// </summary>
		IDirectory IFileSystem.GetDirectory(string virtualPath, string realPath)
		{
			// Both getting the directory and the wrapper's later calls run under the same
			// function, so listings keep that identity.
			return new ImpersonatingDirectory((IDirectory)runImpersonatedFunc(() => innerFileSystem.GetDirectory(virtualPath, realPath)), runImpersonatedFunc);
		}

		/// <summary>
		/// See <see cref="IFileSystem.CreateFile"/>.
		/// </summary>
		FileThreadHandle IFileSystem.CreateFile(string virtualPath, FileAccess fileAccess, SetFileMode fileMode)
		{
			return (FileThreadHandle)runImpersonatedFunc(() => innerFileSystem.CreateFile(virtualPath, fileAccess, fileMode));
		}

		/// <summary>
		/// See <see cref="IFileSystem.CreateDirectory"/>.
		/// </summary>
		void IFileSystem.CreateDirectory(string virtualPath)
		{
			// Methods that return nothing return null so they fit the object-returning delegate.
			runImpersonatedFunc(() => { innerFileSystem.CreateDirectory(virtualPath); return null; });
		}

		/// <summary>
		/// See <see cref="IFileSystem.Delete"/>.
		/// </summary>
		void IFileSystem.Delete(string virtualPath)
		{
			runImpersonatedFunc(() => { innerFileSystem.Delete(virtualPath); return null; });
		}
		/// <summary>
		/// See <see cref="IFileSystem.DeleteDirectory"/>.
		/// </summary>
		void IFileSystem.DeleteDirectory(string virtualPath)
		{
			runImpersonatedFunc(() => { innerFileSystem.DeleteDirectory(virtualPath); return null; });
		}
		/// <summary>
		/// See <see cref="IFileSystem.Move"/>.
		/// </summary>
		void IFileSystem.Move(string sourceVirtualPath, string targetVirtualPath)
		{
			runImpersonatedFunc(() => { innerFileSystem.Move(sourceVirtualPath, targetVirtualPath); return null; });
		}
		/// <summary>
		/// See <see cref="IFileSystem.Copy"/>.
		/// </summary>
		void IFileSystem.Copy(string sourceVirtualPath, string targetVirtualPath)
		{
			runImpersonatedFunc(() => { innerFileSystem.Copy(sourceVirtualPath, targetVirtualPath); return null; });
		}
		/// <summary>
		/// See <see cref="IFileSystem.GetItemData"/>
		/// </summary>
		ItemData IFileSystem.GetItemData(string virtualPath)
		{
			return (ItemData)runImpersonatedFunc(() => innerFileSystem.GetItemData(virtualPath));
		}
		/// <summary>
		/// See <see cref="IFileSystem.SetItemData"/>
		/// </summary>
		void IFileSystem.SetItemData(string virtualPath, ItemData itemData)
		{
			runImpersonatedFunc(() => { innerFileSystem.SetItemData(virtualPath, itemData); return null; });
		}
		/// <summary>
		/// See <see cref="IFileSystem.GetPathConvention"/>
		/// </summary>
		PathConvention IFileSystem.GetPathConvention()
		{
			// Path convention is read directly, outside impersonation.
			return innerFileSystem.GetPathConvention();
		}
	}
}
