/*
 * FFDHE groups stored as ushort; 256 to 260 match the TLS named-group codes for ffdhe2048 through
 * ffdhe8192.
 */
namespace gejbz
{
    internal enum FfdheGroup : ushort
    {
        None = 0,
        Ffdhe2048 = 256,
        Ffdhe3072 = 257,
        Ffdhe4096 = 258,
        Ffdhe6144 = 259,
        Ffdhe8192 = 260,
    }
}
