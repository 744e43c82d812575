/*
 * Two-valued choice where No is 0, the default, and Yes is 1.
 */
namespace huxpi;
internal enum BinaryChoice
{
No = 0,
Yes = 1
}
