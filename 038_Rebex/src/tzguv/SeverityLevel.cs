/*
 * Public severity scale from None at zero up to Highest at 5.
 */
namespace tzguv;

public enum SeverityLevel
{
    None = 0,
    Lowest = 1,
    Low = 2,
    Medium = 3,
    High = 4,
    Highest = 5
}
