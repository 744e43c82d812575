/*
 * Origin for a seek offset: beginning, current position or end.
 */
namespace velmetor
{
	internal enum SeekFrom
	{
		Begin = 0,
		Current = 1,
		End = 2
	}
}
