/*
 * Exposes a tgemf<byte> through vxmrx, two bool flags and a long.
 */
namespace belreno
{
    interface lkfcd
    {
        tgemf<byte> vxmrx();

        bool emgqt { get; }

        long tjkbi { get; }

        bool szfer { get; }
    }
}
