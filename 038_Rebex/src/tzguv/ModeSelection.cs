/*
 * Public mode choices where None is zero and the others are single bits 1, 2 and 4.
 */
namespace tzguv;

public enum ModeSelection
{
    None = 0,
    First = 1,
    Second = 2,
    Third = 4
}
