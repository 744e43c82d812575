/*
 * Int enum in which kcfmp is zero and each other member has its own explicit value, so members
 * must be compared by value, not by order.
 */
namespace idwzl {
internal enum jguca
{
    kcfmp = 0,
    aujfd = 1162040064,
    apqkm = 1162038016,
    tpqwq = 1162036304,
    rtmdc = 1162036310,
    ztwbr = 1162038096,
    lpsdc = 1162038102,
    ncfjt = 1162036224,
    drfyr = 4539211,
}
}
