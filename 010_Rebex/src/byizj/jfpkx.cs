using System;

using Rebex.IO.FileSystem;

namespace byizj
{
	/// <summary>
	/// Class hybrid-fs exception.
	/// </summary>
	internal class HybridFsException : FileSystemException
	{
		public HybridFsException()
		{ }

		public HybridFsException(string message)
			: base(message)
		{ }

		/// <summary>
		/// Keeps the underlying failure as the inner exception.
		/// </summary>
		public HybridFsException(string message, Exception innerException)
			: base(message, innerException)
		{ }
	}



	/// <summary>
	/// hybrid-fs alias path provider decorator.
	/// </summary>
	internal class HybridFsAliasPathProviderDecorator : vlcia
	{

/// <summary>Name of the object; used by ToString().</summary>
		private const string ObjectName = "HybridFsAliasPathProviderDecorator";

		/// <summary>
		/// Initializes a new instance of the <see cref="HybridFsAliasPathProviderDecorator"/> class.
		/// </summary>
		/// <param name="decoratedPathProvider">path provider to be decorated</param>
		/// <param name="fileSystem">The file system.</param>
		public HybridFsAliasPathProviderDecorator(wvyba decoratedPathProvider, mhsqt fileSystem)
			: base(decoratedPathProvider, fileSystem)
		{
		}


		/// <summary>
		/// Gets a root directory path representing the entire 
		/// file system represented by this provider.
		/// </summary>
		public override string ugqmv
		{
			get
			{
				// This call runs on every read, before the root value is returned.
				mggwh();
				// The root comes from a shared value rather than from the decorated provider, so
				// it is the same for every provider in the merged tree.
				return yxwjl.vjakr.dultz;
			}
		}


		/// <summary>
		/// Converts the unified globally-shared absolute path into a native absolute path for the decorated provider.  
		/// </summary>
		/// <param name="aliasPath">The alias path.</param>
		/// <param name="pathFormat">File system path format.</param>
		/// <returns>Native provider's absolute path.</returns>
		protected override yubaf nbtfa(yubaf aliasPath, otezj pathFormat)
		{
			// Passes this decorator along so the conversion can use its own members.
			return vcdbn.obxxs(aliasPath, pathFormat, this);
		}


		/// <summary>
		/// Returns a <see cref="System.String"/> that represents this instance.
		/// </summary>
		/// <returns></returns>
		public override string ToString()
		{
			return ObjectName;
		}
	}
}
