/*
 * Extends sqyly with a generic Resolve taking an ejswp, a name and a value.
 */
namespace lorrelor
{
    internal interface IPathResolver : sqyly
    {
        ejswp Resolve<T>(ejswp path, string name, T value);
    }
}
