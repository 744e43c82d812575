namespace Rebex.IO.FileSystem._Internal
{
	/// <summary>
    /// This class decorates an underlying file system provider via substitution of absolute aliases in their paths.
	/// </summary>
	internal class HybridFsAliasPathProviderDecorator : FsAliasPathProvider
	{
		/// <summary>
		/// Name of the file system provider decorator class
		/// </summary>
		private const string cClassName = "HybridFsAliasPathProviderDecorator"; // don't forget to update cClassName when renaming class itself

		/// <summary>
		/// Initialize new instance of this decorator.
		/// </summary>
		/// <param name="fileSystemProvider">Encapsulated file system provider</param>
		/// <param name="pathMapping">Path mapping configuration</param>
		public HybridFsAliasPathProviderDecorator(IFileSystemProvider fileSystemProvider, PathMappingRule pathMapping) : base(fileSystemProvider, pathMapping)
		{
		}

		/// <inheritdoc />
		public override string FriendlyName
		{
			// The name shown is the wrapped provider's, not this decorator's; ToString returns the
			// fixed class name instead.
			get
			{
				// Runs before the cache is read, so the name comes from whichever provider the
				// cache holds after this check.
				CheckAndFix();
				// forward result
				return InnerFileSystemProviderCache.Provider.FriendlyName;
			}
		}

		/// <inheritdoc />
		protected override NavigationInfo AliasNavigationInfoToInner(NavigationInfo navigationInfo, NavigationContext navigationContext)
		{
			// forward to alias mapping logic
			return AliasPathProviderUtils.TranslateAliasNavigationInfo(navigationInfo, navigationContext, this);
		}

		/// <inheritdoc />
		public override string ToString() => cClassName;
	}
}
