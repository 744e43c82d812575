namespace egurq
{
	/// <summary>
	/// Adds NextSequenceNumber to the SequenceNumber property from ISequenceNumberSource.
	/// </summary>
	internal interface ISequenceNumberGenerator : ISequenceNumberSource
	{
		ulong NextSequenceNumber();
	}
	internal interface ISequenceNumberSource
	{
		ulong SequenceNumber { get; }
	}
}
