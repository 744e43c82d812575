/*
 * Record read results: None (0) or Data (1).
 */
using Rebex.Net.Tls13;

namespace idwzl
{
	internal enum RecordReadStatus
	{
		None = 0,

		Data = 1,
	}
}
