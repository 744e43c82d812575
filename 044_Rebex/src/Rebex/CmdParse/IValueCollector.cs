/*
 * Contract for accepting values one at a time and exposing a Count.
 */
namespace Rebex.CmdParse
{
    public interface IValueCollector
    {
        void AddValue(object value);
        int Count { get; }
    }
}
