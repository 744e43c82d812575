/*
 * Text-output contract offering Write and WriteLine for format strings, single objects and empty
 * lines.
 */
namespace wvwnv
{
    internal interface bmhul
    {
        void Write(string format, params object[] args);
        void WriteLine(string format, params object[] args);
        void Write(object value);
        void WriteLine(object value);
        void WriteLine();
    }
}
