namespace ipksn
{
	/// <summary>
	/// Represents a container that knows its real size.
	/// </summary>
	internal interface rqzuj : kowrz
	{
		ulong NextSequenceNumber();
	}
}
