/*
 * Declares an exception type whose constructors only forward to the Rebex file-system exception,
 * and a decorator built from a provider and settings that hands item handling to a static helper
 * and reports a fixed display name.
 */
namespace normerel
{
	internal class InternalFileSystemException : Rebex.IO.FileSystem.FileSystemException
	{
		 public InternalFileSystemException() {
		}

		 public InternalFileSystemException(string message, System.Exception innerException) : base(message, innerException) {
		}

		 public InternalFileSystemException(string message) : base(message) {
		}
	}

	internal class HybridFsAliasPathProviderDecorator : normerel.xyexp
	{
		 public HybridFsAliasPathProviderDecorator(normerel.emlgr provider, normerel.jzkru settings) : base(provider, settings) {
		}

		 public override string utsxg {
			get {
				ehqgv();
				return gtumn.nawel.qagsq;
			}
		}

		 public override string ToString() {
			// Returns the constant name, so every instance prints the same text whatever provider
			// or settings it wraps.
			return DisplayName;
		}

		 private const string DisplayName = "HybridFsAliasPathProviderDecorator";

		 protected override normerel.iygnl wlewa(normerel.iygnl item, normerel.rsstq mode) {
			// Passes this decorator along with the item and mode, so the helper receives the
			// calling instance.
			return normerel.uzvjg.xkycy(item, mode, this);
		}
	}
}
