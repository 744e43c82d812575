/*
 * Two public enums numbered from zero; zero is the default of each.
 */
using System.Security.Cryptography;

using Rebex.Net;

namespace rumfr
{
	public enum keour : int
	{
		ssypz = 0, zgcdx = 1, aygck = 2, jrdlp = 3
	}

	public enum kflje : int
	{
		yfhhp = 0, sahfs = 1, rexyg = 2
	}
}
