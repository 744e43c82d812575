/*
 * Version values with Invalid at -1 and Unknown at zero; Version1 to Version3 follow, and no
 * member has the value 4.
 */
using Rebex.Security.Cryptography;

namespace fenronix
{
	internal enum VersionKind : int
	{
		Invalid = -1,
		Unknown = 0,
		Version1 = 1,
		Version2,
		Version3,
		Version5 = 5,
		Version6
	}
}
