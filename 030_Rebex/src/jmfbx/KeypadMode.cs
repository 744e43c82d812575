/*
 * Enumerates three keypad modes: normal, application and numeric.
 */
namespace jmfbx
{
    enum KeypadMode
    {
        Normal,
        Application,
        Numeric,
    }
}
