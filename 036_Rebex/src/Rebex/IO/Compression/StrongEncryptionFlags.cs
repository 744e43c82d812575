/*
 * Several members overlap in bits: ComboKey is Password | Certificates (1 | 2 = 3), and 7 and 15
 * contain both bits.
 */
using System;

namespace Rebex.IO.Compression
{
	[Flags]
	internal enum StrongEncryptionFlags
	{
		Password = 1,
		Certificates = 2,
		ComboKey = 3,
		DoubleSeedKey = 7,
		DoubleDataKey = 15,
		NonOaep = 256,
		MasterKey3Des = 16384
	}
}
