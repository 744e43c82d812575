namespace ipksn
{
	/// <summary>
	/// Represents a container that knows how to calculate another size.
	/// </summary>
	internal interface kowrz
	{
		ulong SequenceNumber
		{
			get;
		}
	}
}
