/*
 * Declares a receiver that takes option values as plain objects and exposes a count.
 */
namespace Rebex.CmdParse
{
    public interface IValueHandler
    {
        void Handle(object value);
        int Count { get; }
    }
}
