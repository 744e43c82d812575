/*
 * Sets up a fiqaw over one path with case-insensitive matching and the separators the caller
 * gives. The FileSet constructor leaves separators null, so izhpm returns null there.
 */
using Rebex.IO;
namespace idwzl
{
internal class kbfzs : fiqaw
{
	private char[] separators;
	public kbfzs(FileSet fileSet)
		: base(fileSet)
	{
	}
	public kbfzs(char[] separators, string path, TraversalMode traversalMode, TransferAction action)
		: base((FileSet)null)
	{
		this.separators = separators;
		base.uogmc(path, traversalMode, action);
		base.qjyfw.IsCaseSensitive = false;
	}
	protected override char[] izhpm => separators;
	protected override string ugjlk
	{
		get
		{
			return "/";
		}
	}
}
}
