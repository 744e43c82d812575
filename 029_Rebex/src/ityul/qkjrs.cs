/*
 * Holds two shared dbyyi instances, one for each buffer type, and oibol, which is always false.
 */
namespace ityul
{
    internal sealed class qkjrs
    {
        private static readonly dbyyi<ebfrz<byte>> avpfn = new dbyyi<ebfrz<byte>>();
        public static dbyyi<ebfrz<byte>> wuldz => avpfn;

        private static readonly dbyyi<ovecp<byte>> gfcay = new dbyyi<ovecp<byte>>();
        public static dbyyi<ovecp<byte>> eokoa => gfcay;

        public static bool oibol => false;
    }
    /// <summary>
    /// Each call creates a default T0 and forwards to it, lpkxg for qtgjr and sfbwj for qdvbi, so
    /// no state is kept between calls.
    /// </summary>
    internal sealed class dbyyi<T0> where T0 : struct, tmemc<byte>
    {
        public byte[] qtgjr(int p0)
        {
            T0 ifijv = new T0();
            return ifijv.lpkxg(p0);
        }

        public void qdvbi(byte[] p0)
        {
            T0 ifijv = new T0();
            ifijv.sfbwj(p0);
        }
    }
}
