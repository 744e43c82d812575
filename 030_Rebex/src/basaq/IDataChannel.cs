/*
 * Contract for a channel that reports connection and availability, sends text or a byte range,
 * takes a timeout, and closes.
 */
namespace basaq
{
   internal interface IDataChannel
   {
      bool IsConnected{get;}
      bool IsAvailable{get;}
      void SendText(string text);
      void SendData(byte[]buffer,int offset,int count);
      void SetTimeout(int timeout);
      void Close();
   }
}
