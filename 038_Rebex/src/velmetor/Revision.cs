/*
 * Revision numbers; Second is 2.
 */
namespace velmetor
{
	internal enum Revision
	{
		First = 1,
		Second
	}
}
