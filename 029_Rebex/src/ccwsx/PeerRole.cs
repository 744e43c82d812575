/*
 * Byte-backed peer role; Primary is zero, the default value.
 */
namespace ccwsx
{
	internal enum PeerRole : byte { Primary = 0, Secondary = 1 }
}
