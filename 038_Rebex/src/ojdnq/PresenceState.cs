/*
 * Absent is zero, so an unset value reads as Absent.
 */
namespace ojdnq;

internal enum PresenceState
{
	Absent = 0,
	Present
}
