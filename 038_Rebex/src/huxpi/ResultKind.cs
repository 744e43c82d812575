/*
 * Outcome codes: Error is -1, None 0, and 4 has no member.
 */
namespace huxpi;
internal enum ResultKind
{
Error = -1,
None = 0,
First = 1,
Second = 2,
Third = 3,
Fifth = 5,
Sixth = 6
}
