/*
 * Selects neither side, Left or Right; None is 0, the default.
 */
namespace huxpi;
internal enum ChoiceKind
{
None = 0,
Left = 1,
Right = 2
}
