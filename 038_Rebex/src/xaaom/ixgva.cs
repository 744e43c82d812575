/*
 * Members numbered 1 to 5, so the default value 0 names none of them.
 */
namespace xaaom;

internal enum ixgva
{
    tdjjz = 0x1,

    tiqou,

    hlihs,

    peioo,

    tjjot
}
