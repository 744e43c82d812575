namespace qkgxu;

/// <summary>
/// Exposes a single read-only ulong value.
/// </summary>
internal interface ndewy
{
	ulong wscfv { get; }
}
