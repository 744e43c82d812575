using Rebex.Net.Tls13;

namespace ollck;

/// <summary>
/// Extends gfsjf with a method that returns a record count as a ulong.
/// </summary>
internal interface IRecordCounter : gfsjf
{
	ulong GetRecordCount();
}
