/*
 * Declares an internal exception type for file system errors and a path-provider decorator for a
 * hybrid file system. The decorator reports the hybrid path separator and hands every path
 * translation to AliasPathResolver.
 */
using System;
using Rebex.IO.FileSystem;

// ReSharper disable CheckNamespace

namespace Rebex.IO.FileSystem.Internals
{
	internal class InternalFileSystemException: FileSystemException
	{
		public
		InternalFileSystemException() { }

		public
		InternalFileSystemException(string message): base(message) { }

		public
		InternalFileSystemException(string message, Exception inner): base(message, inner) { }
	}

	internal class HybridFsAliasPathProviderDecorator: PathProviderDecorator
	{
		const string DecoratorName = "HybridFsAliasPathProviderDecorator";

		public
		HybridFsAliasPathProviderDecorator(PathProvider inner, HybridFileSystem hybrid): base(inner, hybrid) { }

		public
		override string PathSeparator
		{
			get
			{
				CheckDisposed();
				return PathSyntax.Hybrid.Separator;
			}
		}
		protected override
		FileSystemPath TranslatePath(FileSystemPath path, PathOperation operation)
		{
			// The decorator passes itself along with the path and operation.
			return AliasPathResolver.Resolve(path, operation, this);
		}

		public override
		string ToString()
		{
			// Returns a fixed name instead of describing the wrapped provider.
			return DecoratorName;
		}
	}
}
