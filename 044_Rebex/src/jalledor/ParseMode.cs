/*
 * Enumerates two modes, Strict and Lenient, with Strict as the default zero value.
 */
namespace jalledor
{
    public enum ParseMode
    {
        Strict,
        Lenient,
    }
}
