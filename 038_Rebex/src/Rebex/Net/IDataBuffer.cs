using System.Diagnostics.CodeAnalysis;
using System.IO;
using Rebex.IO;

namespace Rebex.Net;

/// <summary>
/// '$' Stream intended for internal use.
/// </summary>
internal interface IDataBuffer
{
	/// <summary>
	/// Returns an array by design; callers must not assume it is shared with the buffer.
	/// </summary>
	[SuppressMessage("Microsoft.Performance", "CA1819:PropertiesShouldNotReturnArrays")]
	byte[] ToArray();
	void WriteTo(Stream output);
	/// <summary>
	/// Position is a long so buffers longer than int.MaxValue bytes can be addressed.
	/// </summary>
	byte GetByte(long position);
	long Length { get; }
}
