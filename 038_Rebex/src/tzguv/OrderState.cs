/*
 * Two order states numbered from 1 plus Invalid at -1, so a zero default names no member.
 */
namespace tzguv;

internal enum OrderState
{
    Invalid = -1,
    First = 1,
    Second = 2
}
