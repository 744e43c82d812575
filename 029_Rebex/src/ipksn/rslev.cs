/*
 * Three sequential values from 0 to 2; phhas is the default.
 */
namespace ipksn
{
	internal enum rslev
	{
		phhas,
		jiboj,
		bvyam
	}
}
