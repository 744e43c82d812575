/*
 * Keep-alive setting: Disabled (0, the default), Enabled or Forced.
 */
namespace snsrg
{
internal enum KeepAliveMode
{
Disabled = 0,

Enabled,

Forced,
}
}
