/*
 * Declares an internal subclass of the library's FileSystemException whose constructors just
 * forward to the base, plus an aiysn subclass that overrides two members and ToString.
 */
using System;

using Rebex.IO.FileSystem;

namespace zvilp
{
	internal class InternalFileSystemException : FileSystemException
	{
		public InternalFileSystemException()
			: base()
		{
		}
		public InternalFileSystemException(string message)
			: base(message)
		{
		}
		public InternalFileSystemException(string message, System.Exception innerException)
			: base(message, innerException)
		{
		}
	}

	internal class HybridFsAliasPathProviderDecorator : aiysn
	{
		private const string DecoratorName = "HybridFsAliasPathProviderDecorator";

		public HybridFsAliasPathProviderDecorator(whzra p0, hpqbr p1) : base(p0, p1)
		{
		}

		public override string vuwcx
		{
			get
			{
				// moppm runs on every read, before the shared value is returned.
				this.moppm();
				return ryfxz.ncvnf.rqynh;
			}
		}

		protected override pemvi mjizn(pemvi p0, zlzyt p1)
		{
			// Passes the decorator itself along with both arguments.
			return ruaik.skglz(p0, p1, this);
		}

		public override string ToString()
		{
			return DecoratorName;
		}
	}
}
