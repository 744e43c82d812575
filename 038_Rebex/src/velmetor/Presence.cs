/*
 * Whether an element is absent, optional or required; Absent is the default.
 */
namespace velmetor
{
	internal enum Presence
	{
		Absent = 0,
		Optional,
		Required
	}
}
