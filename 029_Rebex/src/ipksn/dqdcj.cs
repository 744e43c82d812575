/*
 * Flag values in which zdvcr = 48 (32|16) includes iusxr's bit 16, and qbogr = 768 (512|256)
 * includes akwxd's bit 256.
 */
namespace ipksn
{
	[System.Flags]
	internal enum dqdcj
	{
		udgqy = 1,
		caxub = 2,
		iusxr = 16,
		zdvcr = 48,
		akwxd = 256,
		qbogr = 768
	}
}
