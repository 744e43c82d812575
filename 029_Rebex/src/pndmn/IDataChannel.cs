/*
 * A byte channel with timed reads, writes, flush, close and abort. Each operation returns a
 * pndmn.cyqgu or pndmn.ghamn result.
 */
namespace pndmn {
    internal interface IDataChannel {
        bool IsOpen { get;}
        int Available { get;}
        /// <summary>
        /// buffer, offset and count follow the .NET slice convention: an offset of 4 with a count
        /// of 10 covers indices 4 to 13.
        /// </summary>
        pndmn.cyqgu<int> WriteBytes(byte[] buffer,int offset,int count);
        pndmn.cyqgu<int> ReadBytes(int timeout,byte[] buffer,int offset,int count);
        pndmn.cyqgu<int> ReadData(int timeout,pndmn.atwaw<byte> buffer);
        pndmn.cyqgu<int> ReadDataWithToken(int timeout,pndmn.atwaw<byte> buffer,pndmn.ujbuh token);
        pndmn.cyqgu<int> WriteData(pndmn.atwaw<byte>buffer);
        pndmn.cyqgu<int> WriteDataWithToken(pndmn.atwaw<byte> buffer,pndmn.ujbuh token);
        pndmn.ghamn Flush();
        pndmn.ghamn Close(int? timeout);
        pndmn.ghamn Abort();
        string Description { get;}
    }
}
