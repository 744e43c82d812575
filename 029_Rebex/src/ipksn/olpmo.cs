/*
 * Ushort codes in clusters: 0–1, 5, 10, 13–16, 18–21, 41–45 and 47–51.
 */
namespace ipksn
{
	internal enum olpmo : ushort
	{
		xwdvw,
		lpwlh,
		ffiui = 5,
		nzxic = 10,
		odrtz = 13,
		bhwyr,
		ypxan,
		jfuvt,
		twcev = 18,
		gyuwu,
		fozak,
		cdchh,
		yjsqu = 41,
		koazz,
		hqdag,
		kxtma,
		zurvb,
		xhbmn = 47,
		aiskx,
		qjzyd,
		kydke,
		hcuvj
	}
}
