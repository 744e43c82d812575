/*
 * Three keypad modes: Numeric, Application and Custom, with Numeric as zero.
 */
namespace jidgw
{
    internal enum KeypadMode
    {
        Numeric,
        Application,
        Custom
    }
}
