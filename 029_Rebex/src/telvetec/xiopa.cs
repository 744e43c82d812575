/*
 * Byte-backed enumeration of nine sequential values, zero through eight.
 */
namespace telvetec;

enum xiopa : byte
{
	kzbiz = 0,
	tlhpu = 1,
	xvxfj = 2,
	zfxit = 3,
	dtorl = 4,
	kbzmv = 5,
	gtnvc = 6,
	viwmp = 7,
	kdkgl = 8,
}
