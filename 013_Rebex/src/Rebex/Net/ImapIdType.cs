namespace Rebex.Net
{
	/// <remarks/>
	internal enum ImapIdType
	{
		/// <remarks/>
		Empty = 0,
		/// <remarks/>
		SequenceNumber = 1,
		/// <remarks/>
		UniqueID = 2
	}
}
