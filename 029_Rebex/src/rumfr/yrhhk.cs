/*
 * Three-valued enumeration whose implicit values are 0, 1 and 2.
 */
namespace rumfr
{
	internal enum yrhhk
	{
		kchxq,
		uzttm,
		lgzan
	}
}
