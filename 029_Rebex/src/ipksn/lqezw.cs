/*
 * Nine byte values from 0 to 8; avvkh is the default.
 */
namespace ipksn
{
	internal enum lqezw : byte
	{
		avvkh,
		ckndf,
		visdl,
		kijea,
		sgeue,
		nuayy,
		alxnd,
		xwsrl,
		dpqmj
	}
}
