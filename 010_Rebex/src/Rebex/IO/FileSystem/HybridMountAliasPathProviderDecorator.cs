/*
 * Wraps a file-system resource provider so that each resource it wraps goes through
 * FileSystemResourceAliasDecorator with this decorator passed in, and reports the inner provider's
 * settings root path.
 */
namespace Rebex.IO.FileSystem {
	class HybridMountAliasPathProviderDecorator : AliasPathProviderDecorator {
		private const string DecoratorName = "HybridFsAliasPathProviderDecorator";

		public HybridMountAliasPathProviderDecorator(IFileSystemResourceProvider provider, IAliasPathDeterminer aliasPathDeterminer) : base(provider, aliasPathDeterminer) { }

		public override string RootPath {
			get {
				// Runs initialization before the inner settings are read.
				EnsureInitialized();
				return Inner.Settings.RootPath;
			}
		}

		protected override IFileSystemResource WrapResource(IFileSystemResource resource, StartupPathArgumentHandler argsHandler) {
			return FileSystemResourceAliasDecorator.Create(resource, argsHandler, this);
		}

		public override string ToString() {
			return DecoratorName;
		}
	}
}
