/*
 * Public security levels numbered 1 to 3, so a zero default matches no member.
 */
namespace tzguv;

public enum SecurityLevel
{
    Low = 1,
    Medium = 2,
    High = 3
}
