using System;
using Rebex.IO.FileSystem;

namespace Rebex.Net.Servers
{
	/// <summary>
	/// Wraps a directory forwarding its method calls to the inner directory
	/// through a given function to enable it to run under different identity.
	/// </summary>
	internal class ImpersonatingDirectory : IDirectory, ILookupDirectory
	{
		/// <summary>
		/// Each call is passed to this function, which must run it under the target identity and
		/// return its result.
		/// </summary>
		private readonly Func<Func<object>, object> impersonateFunc;
		private readonly IDirectory innerDirectory;

		/// <summary>
		/// This class enables impersonation of the directory inteface.
		/// Implementations of the <c>IFileSystem.GetDirectory</c> method can return this directory
		/// implementation using <paramref name="impersonateFunc"/> function to return directory
		/// instances pointing to folders in different identities.
		/// </summary>
		/// <param name="innerDirectory">Directory to impersonate.</param>
		/// <param name="impersonateFunc">Function responsible for enabling impersonation and diabling it when done.</param>
		public ImpersonatingDirectory(IDirectory innerDirectory, Func<Func<object>, object> impersonateFunc)
		{
			if (innerDirectory == null)
			{
				throw new ArgumentNullException("innerDirectory");
			}
			if (impersonateFunc == null)
			{
				throw new ArgumentNullException("impersonateFunc");
			}

			this.innerDirectory = innerDirectory;
			this.impersonateFunc = impersonateFunc;
		}

		public void SetLookupMode(bool lookupMode)
		{
			((ILookupDirectory)innerDirectory).SetLookupMode(lookupMode);
		}

		/// <summary>
		/// Ignores the data and does not pass it to the inner directory.
		/// </summary>
		public void SetItemData(ItemData itemData)
		{
		}

		public ItemData GetItemData()
		{
			return (ItemData)impersonateFunc(() => innerDirectory.GetItemData());
		}
	}
}
