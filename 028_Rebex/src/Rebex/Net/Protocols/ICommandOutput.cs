/*
 * Text sink for command output, with format-string and plain-object overloads of Write and
 * WriteLine.
 */
namespace Rebex.Net.Protocols
{
    internal interface ICommandOutput
    {
        void Write(string format, params object[] arguments);
        void WriteLine(string format, params object[] arguments);
        void Write(object value);
        void WriteLine(object value);
        void WriteLine();
    }
}
