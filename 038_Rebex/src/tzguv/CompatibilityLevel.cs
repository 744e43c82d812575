/*
 * Four compatibility levels numbered 1 to 4, so a zero default matches none.
 */
namespace tzguv;

public enum CompatibilityLevel
{
    Level1 = 1,
    Level2 = 2,
    Level3 = 3,
    Level4 = 4
}
