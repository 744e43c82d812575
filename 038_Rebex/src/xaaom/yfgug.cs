/*
 * Values 0, 1, 3, 4, 5, 6 and 15. The values 2 and 7 to 14 have no name.
 */
using Rebex;
using Rebex.IO;
using Rebex.IO.FileSystem;

namespace xaaom
{
	internal enum yfgug
	{
		kpoyu = 0,
		qbuzy = 1,
		onook = 3,
		bcvpd = 4,
		vgvrg = 5,
		irtfv = 6,
		dafhn = 15
	}
}
