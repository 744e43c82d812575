/*
 * Declares a file-system exception and a path-provider decorator that takes an inner provider and
 * options, hands path requests to pljzn.llzet, and reports a fixed display name.
 */
using System;
using Rebex.IO.FileSystem;

namespace bgzyh
{
	internal class HybridFileSystemException : FileSystemException
	{
		#region Constructors

		public HybridFileSystemException()
		{
		}

		public HybridFileSystemException(string message)
			: base(message)
		{
		}

		public HybridFileSystemException(string message, Exception innerException)
			: base(message, innerException)
		{
		}
		#endregion
	}

	internal class HybridFsAliasPathProviderDecorator : nyzpg
	{
		#region Constructors

		public HybridFsAliasPathProviderDecorator(ttcsc inner, ykblp options)
			: base(inner, options)
		{
		}
		#endregion

		#region Members

		#region Fields
		private const string DisplayName = "HybridFsAliasPathProviderDecorator";
		#endregion

		#region Properties
		public override string jigrd
		{
			get
			{
				// jymga is called before each read, then the value comes from rxamz.mrhxx.pbegr.
				jymga();
				return rxamz.mrhxx.pbegr;
			}
		}
		#endregion
		#endregion

		#region Methods
		protected override twjpz rqjzs(twjpz path, biabc context)
		{
			// Passes this decorator along with the path and context, returning pljzn.llzet's
			// result unchanged.
			return pljzn.llzet(path, context, this);
		}
		#endregion

		#region Members

		#region Methods
		public override string ToString()
		{
			// Same text for every instance, whatever its state.
			return DisplayName;
		}
		#endregion
		#endregion
	}
}
