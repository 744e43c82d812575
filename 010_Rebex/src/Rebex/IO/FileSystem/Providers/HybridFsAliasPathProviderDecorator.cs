/*
 * Declares an exception type for alias errors and a path provider decorator. The decorator reports
 * the wrapped provider's configured root path as its root. It hands location transformation to a
 * static method on HybridFsAliasFileSystemProvider, passing itself along.
 */
using System;
using System.Runtime.Serialization;
using Rebex.IO.FileSystem;

namespace Rebex.IO.FileSystem.Providers
{
	// exception

	[Serializable]
	internal class HybridFsAliasException : FileSystemException
	{
		public HybridFsAliasException()
		{
		}

		public HybridFsAliasException(string message)
			: base(message)
		{
		}

		public HybridFsAliasException(string message, Exception innerException)
			: base(message, innerException)
		{
		}

		/// <summary>
		/// Serialization constructor, so formatters can rebuild the exception from stored data.
		/// </summary>
		protected HybridFsAliasException(SerializationInfo info, StreamingContext context)
			: base(info, context)
		{
		}
	}

	// HybridFs alias path provider decorator

	internal class HybridFsAliasPathProviderDecorator : PathProviderDecorator
	{
		const string logPrefix = "HybridFsAliasPathProviderDecorator";

		public HybridFsAliasPathProviderDecorator(FileSystemProvider owner, FileSystemBase service)
			: base(owner, service)
		{
		}

		public override string Root
		{
			get
			{
				// Checked before DecoratedProvider is read, so a disposed decorator fails here.
				EnsureNotDisposed();
				return DecoratedProvider.Options.RootPath;
			}
		}

		protected override FileSystemItemLocation TransformLocation(FileSystemItemLocation location, OperationContext context)
		{
			// Passing this gives the shared static transform access to this decorator instance.
			return HybridFsAliasFileSystemProvider.TransformLocation(location, context, this);
		}

		public override string ToString()
		{
			// Every instance prints the same constant text.
			return logPrefix;
		}
	}
}
