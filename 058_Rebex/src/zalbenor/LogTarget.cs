/*
 * Where logs go; None is the zero default.
 */
namespace zalbenor;

public enum LogTarget
{
    None = 0,
    Console = 1,
    File = 2,
}
