/*
 * Two enums numbered from 0 by default; dmjpv spells out its values 0 to 4.
 */
namespace egurq
{
	internal enum dairn
	{
		elmvq,
		tgctz,
		qsefq
	}
	public enum dmjpv
	{
		ikyfi = 0,
		btrww = 1,
		seyvv = 2,
		rgpbk = 3,
		ztwif = 4
	}
}
