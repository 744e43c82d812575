namespace qkgxu;

/// <summary>
/// Adds a method returning ulong next to the inherited wscfv property.
/// </summary>
internal interface mjdxs : ndewy
{
	ulong nrtmf();
}
