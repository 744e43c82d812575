/*
 * SOCKS command byte: Connect 1, Bind 2, UdpAssociate 3.
 */
namespace cwyxj
{
    internal enum SocksCommand : byte
  {
    Connect = 1,
    Bind = 2,
    UdpAssociate = 3,
  }
}
