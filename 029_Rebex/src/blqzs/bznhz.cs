/*
 * Routes each segment through the generic inczo routine, specialized for T.
 */
namespace blqzs
{
internal class bznhz<T> : hdpse where T : neeur
{
	/// <summary>
	/// data_size defaults to 200 and is passed unchanged to the base constructor.
	/// </summary>
	public bznhz(rztxg owner, int data_size = 200) : base(owner, data_size)
	{
	}
	internal override lfzit qvflp(ddqry<byte> segment)
	{
		return inczo<T>(segment, zvbty, zhjeh);
	}
}
}
