/*
 * Wraps a provider so that its AliasPath returns the alias path set in the wrapped provider's
 * Options. Each entry info is also passed through HybridFsPathDecoratorTools.Decorate together
 * with this decorator.
 */
namespace blhug;

using ddzid;
using pqivf;
using uptts;
using xfaii;

/// <summary>
/// Decorator that overrides <see cref="IFileSystemProvider.AliasPath" /> in a provider returned from
/// <see cref="HybridFileSystem" />.
/// </summary>
internal sealed class HybridFsAliasPathProviderDecorator : FileSystemProviderDecorator
{
	private const string ProviderName = nameof(HybridFsAliasPathProviderDecorator);

	public HybridFsAliasPathProviderDecorator(IFileSystemProvider provider, IParentFileSystem fs) : base(provider, fs) { }

	public override string AliasPath
	{
		get
		{
			// Disposal is checked first, so reading the alias after disposal throws instead of
			// returning the wrapped provider's option.
			ThrowIfDisposed();
			return UnderlyingProvider.Options.AliasPath;
		}
	}

	protected override FileSystemEntryInfo? DecorateInfo(FileSystemEntryInfo? item, FileSystemItemType itemType)
	{
		return HybridFsPathDecoratorTools.Decorate(item, itemType, this);
	}

	public override string ToString()
	{
		return ProviderName;
	}
}
