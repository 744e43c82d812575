/*
 * Client or server side, with Unknown as the zero default.
 */
namespace gejbz
{
    internal enum ProtocolSide
    {
        Unknown = 0,
        Client = 1,
        Server = 2,
    }
}
