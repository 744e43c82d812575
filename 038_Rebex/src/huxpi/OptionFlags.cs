/*
 * Extended (3) and Full (5) both include the Basic bit 1.
 */
namespace huxpi;
[System.FlagsAttribute]
internal enum OptionFlags
{
None = 0,
Basic = 1,
Extended = 3,
Full = 5
}
