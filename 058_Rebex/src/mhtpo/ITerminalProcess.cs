/*
 * Adds resizing by columns and rows to a process that can be started and awaited.
 */
namespace mhtpo {
    public interface ITerminalProcess : IProcess, System.IDisposable {
        void Resize(short columns, short rows);
    }
}
