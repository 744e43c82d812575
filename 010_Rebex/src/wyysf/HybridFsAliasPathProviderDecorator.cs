using System;
using Rebex.IO.FileSystem;

namespace wyysf
{
	/// <summary>
	/// A <see cref="obtgd" /> returning constant aliases for the root path of source file system.
	/// </summary>
	internal class HybridFsAliasPathProviderDecorator :
		obtgd
	{
		private const string TypeName = "HybridFsAliasPathProviderDecorator";

		/// <summary>
		/// Gets the root path of this service (e.g., <c>"/"</c> or <c>"R:\"</c>).
		/// </summary>
		/// <exception cref="InvalidOperationException">Root path is composed in different hybrid session.</exception>
		/// <exception cref="ObjectDisposedException">Session is disposed.</exception>
		/// <exception cref="FileSystemException">File system exception occurs.</exception>
		public override string hcnge
		{
			get
			{
				// Runs before the root is read, so if it throws, the getter returns no path.
				this.xrxws();
				// Read again on every access; this decorator keeps no copy of the root.
				return this.jrlrj.thutd.bobvj;
			}
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="HybridFsAliasPathProviderDecorator"/> class for a given file system.
		/// </summary>
		public HybridFsAliasPathProviderDecorator(jaihh fs1, phsgl sourceComponent)
			: base(fs1, sourceComponent)
		{
			// nop
		}

		/// <summary>
		/// Performs actual path combining work.
		/// </summary>
		/// <param name="path">The path to combine.</param>
		/// <param name="currentDirectory">The directory for relative path.</param>
		/// <returns>The combined path.</returns>
		protected override wdxod pykmc(wdxod path, vaelw currentDirectory)
		{
			return bvkwz.grlvc(path, currentDirectory, this);
		}

		/// <summary>
		/// Returns a string representation of the decorator for debugging purposes.
		/// </summary>
		/// <returns>A string that identifies the decorator instance.</returns>
		/// <seealso cref="ToString()"/>
		public override string ToString()
		{
			// Every instance returns the same fixed name, with no root path or session details, so
			// instances can't be told apart by this text.
			return TypeName;
		}
	}
}
