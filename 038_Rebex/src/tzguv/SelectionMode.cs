/*
 * Public selection modes with Default at zero, followed by First and Second.
 */
namespace tzguv;

public enum SelectionMode
{
    Default = 0,
    First = 1,
    Second = 2
}
