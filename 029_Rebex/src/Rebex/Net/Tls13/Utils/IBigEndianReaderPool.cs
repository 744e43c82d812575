using System;
using Rebex.IO;
using Rebex.Utils;

namespace Rebex.Net.Tls13.Utils
{
	/// <summary>
	/// Hands out big-endian readers over caller buffers and takes them back.
	/// </summary>
	internal interface IBigEndianReaderPool : IDisposable
	{
		IBigEndianDataReader Rent(in ArrayView<byte> buffer);

		void Release(IBigEndianDataReader bigEndianDataReader);
	}
}
