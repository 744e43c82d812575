/*
 * Unknown is 0 and the default; Yes is 1 and No is 2.
 */
namespace ojdnq;

internal enum ThreeStateResult
{
	Unknown = 0,
	Yes,
	No
}
