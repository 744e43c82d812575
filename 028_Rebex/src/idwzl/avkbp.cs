/*
 * Declares a byte-backed enum with five members valued 1 to 5. No member is 0, so default(avkbp)
 * matches none of the named values.
 */
using Rebex.IO;
using Rebex.Net;
using Rebex.Net.Servers;
using Rebex.Security.Cryptography;
#pragma warning disable CS0169 // Field is never used
#pragma warning disable CS0414 // Field is assigned but its value never used
#pragma warning disable CS0649 // Field is never assigned
#pragma warning disable CS8618 // Non-nullable field must contain a non-null value when exiting constructor. Consider declaring as nullable.

namespace idwzl
{
	internal enum avkbp : byte
	{
		pcxis = 1,
		rewnx = 2,
		yhcdk = 3,
		zhzyy = 4,
		pamdh = 5
	}
}
