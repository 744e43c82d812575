/*
 * Four methods sharing a byte array and vvvrn argument, returning vhcfk, bulgo, pbwyn and nucny.
 */
namespace xaaom;

internal interface lbjmr
{
    vhcfk tukzc(byte[] p0, vvvrn p1);

    bulgo rnllu(byte[] p0, vvvrn p1);

    pbwyn mabig(byte[] p0, vvvrn p1);

    nucny srwny(byte[] p0, vvvrn p1);
}
