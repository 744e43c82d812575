/*
 * Version signalling modes for a hello message, with Unknown as the zero default.
 */
using xaaom;

namespace xaaom
{
	internal enum HelloVersionMode
	{
		Unknown = 0,
		Legacy = 1,
		SupportedVersions = 2,
	}
}
