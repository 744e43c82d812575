/*
 * Reads a status as an int result and exposes its text.
 */
namespace pndmn {
    internal interface IStatusReader {
        pndmn.cyqgu<int> ReadStatus();
        string StatusText { get;}
    }
}
