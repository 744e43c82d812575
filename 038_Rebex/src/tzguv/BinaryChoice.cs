/*
 * Public two-valued choice where No is zero, the enum's default.
 */
namespace tzguv;

public enum BinaryChoice
{
    No = 0,
    Yes = 1
}
