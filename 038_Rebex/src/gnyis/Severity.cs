/*
 * Severity levels ordered by value: None < Info < Warning < Error.
 */
namespace gnyis
{
    internal enum Severity
    {
        None = 0,

        Info = 1,

        Warning = 2,

        Error = 3,
    }
}
