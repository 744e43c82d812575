namespace qkgxu;

/// <summary>
/// Adds a method returning ulong next to the inherited SequenceNumber property.
/// </summary>
internal interface ISequenceNumberGenerator : ISequenceNumberSource
{
	ulong NextSequenceNumber();
}
