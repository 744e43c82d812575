/*
 * Exposes a read-only ulong sequence number, which ISequenceGenerator extends.
 */
namespace tuwfz
{
	internal interface ISequenceSource
	{
		ulong SequenceNumber
		{
			get;
		}
	}
}
