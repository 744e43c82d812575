using System;
using System.IO;
using Rebex;
using Rebex.IO.FileSystem;

namespace qbmws
{
/// <summary>
/// A path decorator that allows for aliasing of the root folder within the filesystem.
/// </summary>
internal class HybridFsAliasPathProviderDecorator : PathProviderDecorator
{
	/// <summary>
	/// Initializes a new instance.
	/// </summary>
	/// <param name="innerProvider">The inner provider.</param>
	/// <param name="uri">URI</param>
	public HybridFsAliasPathProviderDecorator(PathProvider innerProvider, FileSystemUri uri)
		: base(innerProvider, uri)
	{
	}

	/// <summary>
	/// Gets a prefix under which are the files of this filesystem's root located.
	/// </summary>
	/// <exclude/>
	public override string RootPrefix
	{
		get
		{
			// Initialization is forced on every read, so the prefix can be queried before any
			// other member has used the provider.
			EnsureInitialized();
			// The prefix comes from the URI's root alias, not from the inner provider.
			return Uri.RootAlias.RootedPath;
		}
	}

	/// <summary>
	/// Creates filesystem object decorator.
	/// </summary>
	/// <param name="innerObject">Decorated object.</param>
	/// <param name="kind">Expected object kind.</param>
	/// <returns>Decorated <paramref name="innerObject"/>.</returns>
	protected override FileSystemObject CreateObjectDecorator(FileSystemObject innerObject, FileSystemObjectKind kind)
	{
		// Each returned item is wrapped together with this decorator.
		return AliasObjectDecorator.Create(innerObject, kind, this);
	}

	/// <summary>
	/// Returns a <see cref="String"/> representation of this <see cref="HybridFsAliasPathProviderDecorator"/>.
	/// </summary>
	/// <returns>
	/// "HybridFsAliasPathProviderDecorator".
	/// </returns>
	public override string ToString()
	{
		// Returns a fixed type name that does not include the URI or path.
		return TypeDescription;
	}

	private const string TypeDescription = "HybridFsAliasPathProviderDecorator";
}
}
