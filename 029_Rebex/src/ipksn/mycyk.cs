/*
 * Byte enum whose only member, ukowf, is 0 and equals the default.
 */
namespace ipksn
{
	internal enum mycyk : byte
	{
		ukowf
	}
}
