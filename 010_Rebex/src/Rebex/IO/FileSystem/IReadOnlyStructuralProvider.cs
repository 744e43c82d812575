namespace Rebex.IO.FileSystem
{
	/// <summary>
	/// A source of file system entries that a provider reads its structure from; a provider lists its
	/// sources through <see cref="FileSystemProvider.GetSources"/>. Written from its callers
	/// (FspProviderDecorator), which call no member through it.
	/// </summary>
	internal interface IReadOnlyStructuralProvider
	{
	}
}
