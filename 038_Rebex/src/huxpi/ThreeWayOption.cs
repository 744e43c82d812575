/*
 * Three options where None is 0, the default value.
 */
namespace huxpi;
internal enum ThreeWayOption
{
None = 0,
First = 1,
Second = 2
}
