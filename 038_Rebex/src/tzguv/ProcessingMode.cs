/*
 * Processing modes with Default at zero, followed by Alternate and Fallback.
 */
namespace tzguv;

internal enum ProcessingMode
{
    Default = 0,
    Alternate = 1,
    Fallback = 2
}
