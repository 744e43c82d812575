/*
 * Public on or off switch with Off as zero, the default.
 */
namespace tzguv;

public enum SwitchMode
{
    Off = 0,
    On = 1
}
