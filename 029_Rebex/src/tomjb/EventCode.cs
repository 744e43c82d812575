/*
 * Int enum of fifteen event codes named only by number, 1 to 15; it has no zero member.
 */
namespace tomjb;

internal enum EventCode : int
{
    Code1 = 1,
    Code2 = 2,
    Code3 = 3,
    Code4 = 4,
    Code5 = 5,
    Code6 = 6,
    Code7 = 7,
    Code8 = 8,
    Code9 = 9,
    Code10 = 10,
    Code11 = 11,
    Code12 = 12,
    Code13 = 13,
    Code14 = 14,
    Code15 = 15
}
