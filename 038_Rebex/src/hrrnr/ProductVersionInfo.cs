/*
 * Builds a bfzlr from fixed constants, ba.ce lookups and the number 9148.
 */
using System.Runtime.Versioning;

namespace hrrnr;

internal static class ProductVersionInfo
{
	public static bfzlr Create()
	{
		return new bfzlr(ouphx.mynzm, ba.ce(33403), 9148, ba.ce(33394), ba.ce(33291), rvred.uexsk);
	}
}
