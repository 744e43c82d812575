using System;

namespace Rebex.IO.FileSystem
{
	/// <summary>
	/// Error while doing operation on <see cref="HybridFileSystem"/>.
	/// </summary>
	internal class HybridFileSystemException : FileSystemException
	{
		/// <summary>
		/// Initializes a new instance of the HybridFileSystemException class.
		/// </summary>
		public HybridFileSystemException()
		{
		}

		/// <summary>
		/// Initializes a new instance of the HybridFileSystemException class with a specified error message.
		/// </summary>
		/// <param name="message">The message that describes the error.</param>
		public HybridFileSystemException(string message) : base(message)
		{
		}

		/// <summary>
		/// Initializes a new instance of the HybridFileSystemException class with a specified error message and a reference to the inner exception that is the cause of this exception.
		/// </summary>
		/// <param name="message">The error message that explains the reason for the exception. </param>
		/// <param name="inner">The exception that is the cause of the current exception. If the innerException parameter is not a null reference, the current exception is raised in a catch block that handles the inner exception. </param>
		public HybridFileSystemException(string message, Exception inner) : base(message, inner)
		{
		}
	}

	/// <summary>
	/// Path provider which resolves the target file system and the adjusted path by alias.
	/// </summary>
	internal class HybridFsAliasPathProviderDecorator : HybridFsPathProviderBase
	{
		/// <summary>
		/// Implementation of stringified <see cref="object"/>. Usefull for debugging.
		/// </summary>
		/// <returns>Object text representation.</returns>
		public override string ToString()
		{
			// Returns the fixed type name rather than instance state, so every instance prints the
			// same text regardless of its configured alias.
			return HybridFsAliasPathProviderDecoratorName;
		}

		/// <summary>
		/// Alias name for this <see cref="HybridFsAliasPathProviderDecorator"/>
		/// </summary>
		private const string HybridFsAliasPathProviderDecoratorName = "HybridFsAliasPathProviderDecorator";

		/// <summary>
		/// Initializes a new instance of the <see cref="HybridFsAliasPathProviderDecorator"/> class.
		/// </summary>
		/// <param name="registry">Registry of file systems.</param>
		/// <param name="hybridFileSystem"><see cref="HybridFileSystem"/> for this <see cref="HybridFsAliasPathProviderDecorator"/> instance.</param>
		public HybridFsAliasPathProviderDecorator(FileSystemRegistry registry,
			IHybridFileSystem hybridFileSystem)
			: base(registry, hybridFileSystem)
		{
		}

		/// <summary>
		/// Gets the alias of the current configuration.
		/// </summary>
		public override string AliasName
		{
			get
			{
				// Initialization runs before Context is read, so reading the alias can itself
				// trigger setup on first access, and the value always comes from an initialized
				// configuration.
				EnsureInitialized();
				return Context.Cfg.Alias;
			}
		}

		/// <summary>
		/// Gets virtual path provider (<see cref="IFileSystem"/>) and adjusted <see cref="PathInfo"/>
		/// </summary>
		/// <param name="pathInfo">Parsed path from path provider</param>
		/// <param name="pathType">Defines if initial path is targeted to directory or to file -> used in alias mode only.</param>
		/// <returns><see cref="PathInfo"/> result as response.</returns>
		protected override PathInfo GetProviderAndAdjustPath(PathInfo pathInfo, PathType pathType)
		{
			// Resolution is delegated to the shared alias resolver, and this instance is passed in
			// so the resolver works against this provider's own configuration and registry instead
			// of any other provider's.
			return AliasResolverUtils.GetProviderAndAdjustPath(pathInfo, pathType, this);
		}
	}
}
