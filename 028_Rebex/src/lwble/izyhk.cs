/*
 * Lists two implicit values, muyqo 0 and rzdqx 1, so muyqo is the default.
 */
namespace lwble
{
	internal enum izyhk {
		muyqo,
		
		rzdqx,
	}
}
