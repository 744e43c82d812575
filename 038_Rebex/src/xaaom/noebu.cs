/*
 * Values 1 to 3, so the default value 0 names none of them.
 */
namespace xaaom;

internal enum noebu
{
    mjnom = 1,

    qasfu,

    eenvw
}
