/*
 * Wraps an inner provider as an alias-path provider, reporting the inner provider's drive root and
 * building mapped paths as aliased paths tied to this decorator.
 */
#nullable enable

namespace URS.Providers.HybridFs
{
	internal class AliasPathProviderDecorator : AliasPathProvider
	{
		private const string TraceCategory = "HybridFsAliasPathProviderDecorator";

		public AliasPathProviderDecorator(ProviderBase innerProvider, IHybridFsConfiguration config)
			: base(innerProvider, config)
		{
		}

		public override string? DriveRoot
		{
			get
			{
				// Initialization runs before the inner provider's drive root is read.
				this.EnsureInitializedInternal();
				return this.InnerProvider.Provider.DriveRoot;
			}
		}

		protected override FileSystemPath MapPath(FileSystemPath parentPath, PathSegments paths)
		{
			// Passes this decorator so the created path is bound to it.
			return AliasedFileSystemPath.Create(parentPath, paths, this);
		}

		public override string ToString() => $"HybridFs {nameof(AliasPathProviderDecorator)}";
	}
}
