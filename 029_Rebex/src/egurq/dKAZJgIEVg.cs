/*
 * Declares four small enums, one internal and three public, each numbered from 0 by default.
 */
namespace egurq
{
	internal enum ggibx
	{
		ydoqw,
		qpxbr,
		shrbd,
		yscfk
	}
	public enum hwhoz
	{
		iaphn,
		vqlcc
	}
	public enum imjmo
	{
		pzfba,
		vifjb
	}
	public enum irmdp
	{
		euvsy,
		jbwee,
		tfvme
	}
}
