/*
 * Three encoding variants numbered from 1, so a zero default names none.
 */
namespace tzguv;

internal enum EncodingVariant
{
    First = 1,
    Second = 2,
    Third = 3
}
