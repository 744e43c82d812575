/*
 * Pairs a qdusm KDF length with a zpmbi sequence number. The sequence number is fixed by the
 * constructor, while KdfLength can still be changed afterwards.
 */
namespace tvxml;

internal class blkid
{
	private zpmbi sequenceNumber;

	private qdusm kdfLength;

	public zpmbi SequenceNumber
	{
		get
		{
			return sequenceNumber;
		}
		private set
		{
			sequenceNumber = value;
		}
	}

	public qdusm KdfLength
	{
		get
		{
			return kdfLength;
		}
		set
		{
			kdfLength = value;
		}
	}

	public blkid(qdusm kdfLength, zpmbi sequenceNumber)
	{
		KdfLength = kdfLength;
		SequenceNumber = sequenceNumber;
	}
}
