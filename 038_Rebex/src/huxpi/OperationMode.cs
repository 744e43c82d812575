/*
 * Three modes where Default is 0, the value of an unset field.
 */
namespace huxpi;
internal enum OperationMode
{
Default = 0,
First = 1,
Second = 2
}
