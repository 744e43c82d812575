/*
 * Ordered stages, Initial 0, Middle 1 and Final 2.
 */
namespace huxpi;
internal enum StageKind
{
Initial = 0,
Middle = 1,
Final = 2
}
