using System;
using System.Collections.Concurrent;
using Rebex;
using Rebex.IO;
using Rebex.IO.FileSystem;

namespace brisalix {
	#region Support classes

	/// <summary>
	/// An exception raised by the file system layer.
	/// </summary>
	class FileSystemProviderException : FileSystemException {
		public FileSystemProviderException() : base() { }
		public FileSystemProviderException(string message) : base(message) { }
		public FileSystemProviderException(string message, Exception innerException) : base(message, innerException) { }
	}

	#endregion

	#region HybridFsAliasPathProviderDecorator

	/// <summary>
	/// Decorates an alias path provider.
	/// </summary>
	class HybridFsAliasPathProviderDecorator : ekfyi {

		/// <summary>
		/// Creates a new instance of <see cref="HybridFsAliasPathProviderDecorator"/>.
		/// </summary>
		public HybridFsAliasPathProviderDecorator(intys inner, srpdw owner)
			: base(inner, owner) {
		}

		/// <inheritdoc />
		public override string kwsav {
			get {
				// vzfys runs before the value is read, so the returned path reflects whatever that
				// call does first.
				vzfys();
				return vuwtm.uxmlr.iyuqc;
			}
		}

		const string TypeName = "HybridFsAliasPathProviderDecorator";


		/// <inheritdoc />
		protected override mpntg girlo(mpntg path, iawui options) {
			// Passes this decorator, not the inner provider, so the shared helper resolves against
			// the decorated instance.
			return fgvqw.opfna(path, options, this);
		}

		/// <inheritdoc />
		public override string ToString() {
			// Always the same fixed name, whatever the wrapped provider is.
			return TypeName;
		}
	}

	#endregion
}
