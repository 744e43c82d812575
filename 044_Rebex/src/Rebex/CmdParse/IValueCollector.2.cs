/*
 * Contract for anything that accepts values one at a time and reports how many it has received.
 */
namespace Rebex.CmdParse {
    public interface IValueCollector {
        void AddValue(object value);
        int ValueCount { get; }
    }
}
