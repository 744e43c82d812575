/*
 * ngmrw returns a wltmd<apsbv> built from bytes, two azwah values and a buzxv.
 */
using Rebex.Common;

namespace algut;

internal interface kblra
{
	wltmd<apsbv> ngmrw(cxmcv<byte> p0, azwah<jevbz> p1, azwah<vwvdo> p2, buzxv p3);
}
