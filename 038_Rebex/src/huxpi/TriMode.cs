/*
 * Default 0 is separate from Enabled 1 and Disabled 2.
 */
namespace huxpi;
internal enum TriMode
{
Default = 0,
Enabled = 1,
Disabled = 2
}
