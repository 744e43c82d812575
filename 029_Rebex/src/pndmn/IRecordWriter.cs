/*
 * Creates a pndmn.lhait record from bytes and writes records. It is disposable.
 */
namespace pndmn {
    internal interface IRecordWriter : System.IDisposable   {
        void Write(pndmn.lhait record);
        pndmn.lhait CreateRecord( pndmn.atwaw<byte> data);
    }
}
