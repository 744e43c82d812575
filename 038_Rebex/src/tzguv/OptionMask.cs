/*
 * Public option mask with None at zero and single bits 1, 2 and 4.
 */
namespace tzguv;

public enum OptionMask
{
    None = 0,
    First = 1,
    Second = 2,
    Third = 4
}
