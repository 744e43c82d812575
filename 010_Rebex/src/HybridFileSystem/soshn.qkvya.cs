/*
 * Defines an exception type for the hybrid file system and a path-provider decorator that reports
 * the alias prefix from HybridPaths.Alias and hands every path translation to AliasPathTranslator,
 * passing itself along.
 */
using System;
using Rebex.IO.FileSystem;

namespace HybridFileSystem
{
	[Serializable]
	internal class HybridFileSystemException : FileSystemException
	{
		public HybridFileSystemException()
		{
		}
		public HybridFileSystemException(string message) : base(message)
		{
		}
		public HybridFileSystemException(string message, Exception innerException) : base(message, innerException)
		{
		}
		/// <summary>
		/// Serialization constructor that goes with the Serializable attribute, letting the base
		/// class restore the exception's state.
		/// </summary>
		protected HybridFileSystemException(System.Runtime.Serialization.SerializationInfo info,
			System.Runtime.Serialization.StreamingContext context) : base(info, context)
		{
		}
	}
	internal class HybridFsAliasPathProviderDecorator : PathProviderDecoratorBase
	{
		private const string DecoratorName = "HybridFsAliasPathProviderDecorator";

		public HybridFsAliasPathProviderDecorator(PathProvider innerProvider, PathProviderContext context) : base(innerProvider, context) { }

		public override string AliasPrefix
		{
			get
			{
				// Runs before the prefix is returned.
				EnsureNotDisposed();
				return HybridPaths.Alias.Prefix;
			}
		}

		protected override NodePath TranslatePath(NodePath path, PathTranslationMode mode)
		{
			// Passes this decorator as the third argument, so the translator receives it alongside
			// the path and mode.
			return AliasPathTranslator.Translate(path, mode, this);
		}

		public override string ToString()
		{
			return DecoratorName;
		}
	}
}
