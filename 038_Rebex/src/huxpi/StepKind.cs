/*
 * Five steps numbered 1 to 5; no member is 0.
 */
namespace huxpi;
internal enum StepKind
{
First = 1,
Second = 2,
Third = 3,
Fourth = 4,
Fifth = 5
}
