/*
 * Holds one shared instance of each of five key converters, created when the type is initialised
 * and handed out through read-only properties. dchwt returns the RSA blob converter, and celfn is
 * typed as uxpeh rather than puxca.
 */
namespace lgcpk
{
    internal static class fyeap
    {
        public static puxca dchwt
        {
            get => RsaConverter;
        }
        public static puxca ospoj
        {
            get => SecondConverter;
        }
        public static puxca nbevt
        {
            get => ThirdConverter;
        }
        public static uxpeh celfn
        {
            get => KeyConverter;
        }
        public static puxca pjjcr
        {
            get => FifthConverter;
        }

        private static readonly puxca RsaConverter = new eunmk();
        private static readonly puxca SecondConverter = new qknjr();
        private static readonly puxca ThirdConverter = new wdddn();
        private static readonly uxpeh KeyConverter = new luvad();
        private static readonly puxca FifthConverter = new faykn();
    }
}
