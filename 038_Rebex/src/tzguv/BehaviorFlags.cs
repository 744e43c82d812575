/*
 * Public behavior flags; each member is a distinct bit, so they combine with bitwise OR.
 */
namespace tzguv;

using System;

[Flags]
public enum BehaviorFlags
{
    OptionA = 1,
    OptionB = 2,
    OptionC = 16,
    OptionD = 2048,
    OptionE = 65536
}
