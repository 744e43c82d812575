/*
 * Contract that tests strak operation info and produces bytes from a raw signature or from raw
 * input under it.
 */
namespace huxpi
{
    internal interface mqeuo
    {
        bool dlgfl(strak opinfo);
        byte[] ktfcg(byte[] rawsign, strak opinfo);
        byte[] izniu(byte[] rawinput, strak opinfo);
    }
}
