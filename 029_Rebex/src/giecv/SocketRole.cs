/*
 * Whether a socket acts as client or server; Client is 0, so it is the enum's default value.
 */
namespace giecv
{
internal enum SocketRole
{
   Client = 0 ,
   Server = 1 ,
}
}
