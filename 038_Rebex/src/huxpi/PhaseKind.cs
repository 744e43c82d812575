/*
 * Ordered phases, Initial 0, Running 1 and Done 2.
 */
namespace huxpi;
internal enum PhaseKind
{
Initial = 0,
Running = 1,
Done = 2
}
