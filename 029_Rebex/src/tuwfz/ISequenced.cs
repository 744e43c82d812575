/*
 * Marks an object that carries a read-only ulong Sequence value.
 */
namespace tuwfz
{
	internal interface ISequenced
	{
		ulong Sequence
		{
			get;
		}
	}
}
