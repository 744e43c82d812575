/*
 * Public result codes: Undefined at -1, None at zero, then First to Third at 1 to 3.
 */
namespace tzguv;

public enum ResultCode
{
    Undefined = -1,
    None = 0,
    First = 1,
    Second = 2,
    Third = 3
}
