/*
 * Byte-backed three-member enum with values 0, 1 and 2; lxecr is the default.
 */
namespace sjqkt;

internal enum arzqm : byte
{
	lxecr = 0,
	vgeqx = 1,
	xbmwg = 2
}
