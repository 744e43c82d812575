/*
 * Selection modes where Default is 0, then Primary and Secondary.
 */
namespace huxpi;
internal enum SelectionMode
{
Default = 0,
Primary = 1,
Secondary = 2
}
