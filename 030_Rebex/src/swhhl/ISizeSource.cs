/*
 * Contract exposing an integer width and height, both read-only to callers.
 */
namespace swhhl
{
    internal interface ISizeSource
    {
        int Width { get; }
        int Height { get; }
    }
}
