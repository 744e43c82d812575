/*
 * Single flag Enabled (1); None is 0, the cleared state.
 */
namespace huxpi;
[System.FlagsAttribute]
internal enum SimpleFlags
{
None = 0,
Enabled = 1
}
