/*
 * Sets up a recursive uploading walk from a single path with slash separators.
 */
namespace idwzl
{
internal class qhyky : fiqaw
{
	public qhyky(string path)
		: base((Rebex.IO.FileSet)null)
	{
		base.uogmc(path, Rebex.IO.TraversalMode.Recursive, Rebex.IO.TransferAction.Uploading);
	}
	protected override char[] izhpm => new char[1] { '/' };
	protected override string ugjlk
	{
		get
		{
			return "/";
		}
	}
}
}
