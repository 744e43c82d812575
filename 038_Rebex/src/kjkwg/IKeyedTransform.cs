/*
 * Extends epkiw and IDisposable with Finish, which writes into output from offset and returns an
 * int.
 */
#nullable disable
namespace kjkwg;

internal interface IKeyedTransform : epkiw, System.IDisposable
{
    int Finish(byte[] output, int offset);
}
