using System.Text;

namespace Rebex.IO.Compression
{
	/// <summary>
	/// Common members of ZIP item headers.
	/// </summary>
	internal interface CNB
	{
		/// <summary>
		/// Indicates whether the header is a 64-bit one.
		/// </summary>
		bool XB { get; }

		/// <summary>
		/// 4-byte compressed size as stored in the header.
		/// </summary>
		uint YB { get; }

		/// <summary>
		/// 4-byte uncompressed size as stored in the header.
		/// </summary>
		uint ZB { get; }

		/// <summary>
		/// 4-byte value stored in the header.
		/// </summary>
		uint AC { get; }

		/// <summary>
		/// 2-byte value stored in the header.
		/// </summary>
		ushort BC { get; }

		/// <summary>
		/// Encoding of the header.
		/// </summary>
		Encoding DC { get; }
	}
}
