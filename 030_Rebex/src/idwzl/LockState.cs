/*
 * Names keyboard lock states; None is the zero default.
 */
namespace idwzl
{
	internal enum LockState
	{
		None = 0,
		NumLock = 1,
		CapsLock = 2,
	}
}
