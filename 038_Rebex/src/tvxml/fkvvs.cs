/*
 * Flags enum in which fbllh (3) and csjrp (5) both include the yfkhj bit.
 */
namespace tvxml
{
	using System;
	
	[Flags]
	internal enum fkvvs
	{
		bvsof = 0,
		yfkhj = 1,
		fbllh = yfkhj | 2,
		csjrp = yfkhj | 4,
	}
}
